/*
 * Binds a project's general settings object to the controls of this panel and back. The
 * constructor reads a field-visibility object once; on Load, DeviceConfigLoad shows, hides and
 * labels each row according to it, then DeviceConfigRefresh fetches the settings entity and copies
 * its values into the visible controls. When the panel's Validated event fires, DeviceConfigUpdate
 * writes the visible controls back into that same entity, so nothing is saved until Refresh has
 * fetched a non-null entity. Small handlers keep dependent controls enabled or disabled as
 * checkboxes and the key-clear combo change.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class SettingsPanel : UserControl
{
    /// <summary>
    /// Source of both the field-visibility object and the settings entity; kept so Refresh can
    /// fetch the entity again each time it runs.
    /// </summary>
    private Project project;
    /// <summary>
    /// Settings entity shared by Refresh, which replaces it, and Update, which writes into it; it
    /// stays null until the first Refresh, and Update skips all work while it is null.
    /// </summary>
    private GeneralSettingsData Entity;
    /// <summary>
    /// Read once here, so a change to the project's visibility rules after construction does not
    /// reach this panel. Load, Refresh and Update all ask it the same questions, which keeps a
    /// row's items, displayed value and saved value in step.
    /// </summary>
    private ProjectOptions Visibility;
    /// <summary>
    /// Visibility is taken before InitializeComponent, so it is already set when the designer hooks
    /// up the Load and Validated handlers that use it.
    /// </summary>
    internal SettingsPanel(ref Project project)
    {
        this.project = project;
        this.Visibility = project.GetData().GetFieldVisibility();
        this.InitializeComponent();
    }
    #region "창이 생길 때 자동으로 DeviceConfigLoad 메소드 호출 "
    /// <summary>
    /// Load must run before Refresh: the combo boxes only get their items in Load, and Refresh then
    /// selects an index among them.
    /// </summary>
    private void SettingsPanel_Load(object sender, EventArgs e)
    {
        DeviceConfigLoad();
        DeviceConfigRefresh();
        // Passes Refresh to the project's data object as a delegate so the values can be
        // redisplayed later; Refresh marshals itself to the UI thread, so such a call may come
        // from any thread.
        project.GetData().Send(new MethodInvoker(DeviceConfigRefresh));
    }
    /// <summary>
    /// Validated is raised only after validation of the panel succeeds, so a Device ID rejected by
    /// tbDeviceId_Validating keeps focus and nothing is written back.
    /// </summary>
    private void SettingsPanel_Validated(object sender, EventArgs e)
    {
        this.DeviceConfigUpdate();
    }
    #endregion
    #region "DeviceConfigLoad 메소드 호출시 실행되는 메소드"
    /// <summary>
    /// Sets each row's visibility and localized caption and fills the combo boxes; values are left
    /// to DeviceConfigRefresh.
    /// </summary>
    private void DeviceConfigLoad()
    {
        // Calls from another thread are re-run through Invoke on the control's thread and return
        // here, because controls may only be changed on the thread that created them.
        if (this.InvokeRequired)
        {
            MethodInvoker invoker = new MethodInvoker(this.DeviceConfigLoad);
            this.Invoke(invoker);
            return;
        }
        // Without a window handle nothing is changed, so the rows keep their designer visibility
        // and the combos stay empty.
        if (this.IsHandleCreated)
        {
            // Layout is suspended for both the table and the panel and resumed together at the
            // end, so the many Visible changes cause one layout pass instead of one per row.
            mainPanel.SuspendLayout();
            this.SuspendLayout();
            this.lblTitle.Text = LocalizedStrings.FindTextByCode(1281);
            // The chained assignment gives the label and its input the same visibility; the
            // caption is only looked up when the row is shown.
            this.lblDeviceId.Visible = this.tbDeviceId.Visible = this.Visibility.DisplayDeviceId();
            if (this.Visibility.DisplayDeviceId())
            {
                this.lblDeviceId.Text = LocalizedStrings.FindTextByCode(1792);
            }
            this.lblGateIdx.Visible = this.nudGateIndex.Visible = this.Visibility.DisplayGateIndex();
            if (this.Visibility.DisplayGateIndex())
            {
                this.lblGateIdx.Text = LocalizedStrings.FindTextByCode(1793);
            }
            this.lblDeviceIdx.Visible = this.nudDeviceIdx.Visible = this.Visibility.DisplayDeviceIdx();
            if (this.Visibility.DisplayDeviceIdx())
            {
                this.lblDeviceIdx.Text = LocalizedStrings.FindTextByCode(1831);
            }
            this.lblDevicePw.Visible = this.tbDevicePw.Visible = this.Visibility.DisplayDevicePw();
            if (this.Visibility.DisplayDevicePw())
            {
                this.lblDevicePw.Text = LocalizedStrings.FindTextByCode(1794);
            }
            this.lblKeyClearType.Visible = this.cbKeyClearType.Visible = this.Visibility.DisplayKeyClearType();
            if (this.Visibility.DisplayKeyClearType())
            {
                this.lblKeyClearType.Text = LocalizedStrings.FindTextByCode(1836);
                // Three items, so a stored key-clear type of 0, 1 or 2 can be selected; index 0 is
                // the case in which cbKeyClearType_SelectedIndexChanged disables the init password
                // box.
                this.cbKeyClearType.Items.AddRange(new object[] { LocalizedStrings.FindTextByCode(1833), LocalizedStrings.FindTextByCode(1863), LocalizedStrings.FindTextByCode(1864) });
            }
            this.lblInitPw.Visible = this.tbInitPw.Visible = this.Visibility.DisplayInitPw();
            if (this.Visibility.DisplayInitPw())
            {
                this.lblInitPw.Text = LocalizedStrings.FindTextByCode(1865);
            }
            // The jump-mode row is always hidden and its combo is never filled here, whatever the
            // visibility object says.
            this.lblJumpMode.Visible = this.cbJumpMode.Visible = false;
            this.cbInitEnable.Visible = this.Visibility.DisplayInitEnable();
            if (this.Visibility.DisplayInitEnable())
            {
                this.cbInitEnable.Text = LocalizedStrings.FindTextByCode(1848);
            }
            this.cbMtrAlarm.Visible = this.Visibility.DisplayMtrAlarm();
            if (this.Visibility.DisplayMtrAlarm())
            {
                this.cbMtrAlarm.Text = LocalizedStrings.FindTextByCode(1849);
            }
            this.lblMtrAlarmTime.Visible = this.nudMtrAlarmTime.Visible = this.Visibility.DisplayMtrAlarmTime();
            if (this.Visibility.DisplayMtrAlarmTime())
            {
                this.lblMtrAlarmTime.Text = LocalizedStrings.FindTextByCode(1856);
            }
            this.lblSumLocMode.Visible = this.cbSumLocMode.Visible = this.Visibility.DisplaySumLocMode();
            if (this.Visibility.DisplaySumLocMode())
            {
                this.lblSumLocMode.Text = LocalizedStrings.FindTextByCode(1838);
                // Clearing first means a repeated call leaves two items, not four.
                this.cbSumLocMode.Items.Clear();
                this.cbSumLocMode.Items.AddRange(new object[] { LocalizedStrings.FindTextByCode(1839), LocalizedStrings.FindTextByCode(1840) });
            }
            this.lblUserInput.Visible = this.cbUserInput.Visible = this.Visibility.DisplayUserInput();
            if (this.Visibility.DisplayUserInput())
            {
                this.lblUserInput.Text = LocalizedStrings.FindTextByCode(1857);
                this.cbUserInput.Items.AddRange(new object[] { LocalizedStrings.FindTextByCode(1858), LocalizedStrings.FindTextByCode(1859) });
            }
            this.lblDollarStartTime.Visible = this.nudDollarStartTime.Visible = this.Visibility.DisplayDollarStartTime();
            if (this.Visibility.DisplayDollarStartTime())
            {
                this.lblDollarStartTime.Text = LocalizedStrings.FindTextByCode(1796);
            }
            this.lblDollarEndTime.Visible = this.nudDollarEndTime.Visible = this.Visibility.DisplayDollarEndTime();
            if (this.Visibility.DisplayDollarEndTime())
            {
                this.lblDollarEndTime.Text = LocalizedStrings.FindTextByCode(1797);
            }
            this.lblRoundDelayTime.Visible = this.nudRoundDelayTime.Visible = this.Visibility.DisplayRoundDelayTime();
            if (this.Visibility.DisplayRoundDelayTime())
            {
                this.lblRoundDelayTime.Text = LocalizedStrings.FindTextByCode(1798);
            }
            this.lblInitType.Visible = this.cbInitType.Visible = this.Visibility.DisplayInitType();
            if (this.Visibility.DisplayInitType())
            {
                this.lblInitType.Text = LocalizedStrings.FindTextByCode(1799);
                // Five items: one localized caption followed by four fixed strings, so a stored
                // init type must lie between 0 and 4 to be selected.
                this.cbInitType.Items.AddRange(new object[] { LocalizedStrings.FindTextByCode(1824), StringDecoder.GetString(1914260739), StringDecoder.GetString(1914260789), StringDecoder.GetString(1914260799), StringDecoder.GetString(1914260769) });
            }
            this.cbFms.Visible = this.Visibility.DisplayFms();
            if (this.Visibility.DisplayFms())
            {
                this.cbFms.Text = LocalizedStrings.FindTextByCode(1800);
            }
            this.cbUnlockShowStatus.Visible = this.Visibility.DisplayUnlockShowStatus();
            if (this.Visibility.DisplayUnlockShowStatus())
            {
                this.cbUnlockShowStatus.Text = LocalizedStrings.FindTextByCode(1866);
            }
            this.cbUnlockBellOn.Visible = this.Visibility.DisplayUnlockBellOn();
            if (this.Visibility.DisplayUnlockBellOn())
            {
                this.cbUnlockBellOn.Text = LocalizedStrings.FindTextByCode(1867);
            }
            this.cbRsvLockShare.Visible = this.Visibility.DisplayRsvLockShare();
            if (this.Visibility.DisplayRsvLockShare())
            {
                this.cbRsvLockShare.Text = LocalizedStrings.FindTextByCode(1868);
            }
            this.cbUnionLockOff.Visible = this.Visibility.DisplayUnionLockOff();
            if (this.Visibility.DisplayUnionLockOff())
            {
                this.cbUnionLockOff.Text = LocalizedStrings.FindTextByCode(1869);
            }
            this.lblTryCount.Visible = this.nudTryCount.Visible = this.Visibility.DisplayTryCount();
            if (this.Visibility.DisplayTryCount())
            {
                this.lblTryCount.Text = LocalizedStrings.FindTextByCode(1837);
                // Text shown when the try count sits at its minimum; it reuses the same localized
                // text as the first key-clear item.
                this.nudTryCount.MinimumText = LocalizedStrings.FindTextByCode(1833);
            }
            this.lblAIFareTime.Visible = this.nudAIFareTime.Visible = this.Visibility.DisplayAIFareTime();
            if (this.Visibility.DisplayAIFareTime())
            {
                this.lblAIFareTime.Text = LocalizedStrings.FindTextByCode(1870);
            }
            // Two separate assignments with the same effect as the chained form used for the other
            // rows.
            this.lblMasterPw.Visible = this.Visibility.DisplayMasterPw();
            this.tbMasterPw.Visible = this.Visibility.DisplayMasterPw();
            if (this.Visibility.DisplayMasterPw())
            {
                this.lblMasterPw.Text = LocalizedStrings.FindTextByCode(1820);
            }
            this.lblSubTitle.Visible = this.Visibility.DisplaySubTitle();
            if (this.Visibility.DisplaySubTitle())
            {
                this.lblSubTitle.Text = LocalizedStrings.FindTextByCode(1801);
            }
            this.cbLogServer.Visible = this.Visibility.DisplayLogServer();
            if (this.Visibility.DisplayLogServer())
            {
                this.cbLogServer.Text = LocalizedStrings.FindTextByCode(1802);
                // Applies the enable state once here, since Refresh's later assignment to Checked
                // raises CheckedChanged only when the value actually changes.
                this.ApplyLogServerState();
            }
            this.cbMasterDevice.Visible = this.Visibility.DisplayMasterDevice();
            if (this.Visibility.DisplayMasterDevice())
            {
                this.cbMasterDevice.Text = LocalizedStrings.FindTextByCode(1803);
            }
            this.cbKbdLock.Visible = this.Visibility.DisplayKbdLock();
            if (this.Visibility.DisplayKbdLock())
            {
                this.cbKbdLock.Text = LocalizedStrings.FindTextByCode(1804);
            }
            this.lblAreaCode.Visible = this.cbAreaCode.Visible = this.Visibility.DisplayAreaCode();
            if (this.Visibility.DisplayAreaCode())
            {
                this.lblAreaCode.Text = LocalizedStrings.FindTextByCode(1805);
                this.cbAreaCode.Items.Clear();
                // Four items, so a stored area code of 0 to 3 can be selected.
                this.cbAreaCode.Items.AddRange(new object[] { LocalizedStrings.FindTextByCode(1824), LocalizedStrings.FindTextByCode(1860), LocalizedStrings.FindTextByCode(1861), LocalizedStrings.FindTextByCode(1862) });
            }
            this.lblScannedReadDelayTime.Visible = this.nudScannedReadDelayTime.Visible = this.Visibility.DisplayScannedReadDelayTime();
            if (this.Visibility.DisplayScannedReadDelayTime())
            {
                this.lblScannedReadDelayTime.Text = LocalizedStrings.FindTextByCode(1806);
            }
            this.lblAutoClearTime.Visible = this.nudAutoClearTime.Visible = this.Visibility.DisplayAutoClearTime();
            if (this.Visibility.DisplayAutoClearTime())
            {
                this.lblAutoClearTime.Text = LocalizedStrings.FindTextByCode(1807);
            }
            this.cbAutoClear.Visible = this.Visibility.DisplayAutoClear();
            if (this.Visibility.DisplayAutoClear())
            {
                this.cbAutoClear.Text = LocalizedStrings.FindTextByCode(1841);
            }
            // Table first, then the panel, the reverse of the suspend order above.
            this.mainPanel.ResumeLayout(false);
            this.mainPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
    #endregion
    #region "설정값을 화면에 표시"
    private void DeviceConfigRefresh()
    {
        // A call from a worker thread re-enters on the UI thread before the settings are fetched,
        // so Entity is only replaced there and never in the middle of an Update.
        if (this.InvokeRequired)
        {
            MethodInvoker invoker = new MethodInvoker(this.DeviceConfigRefresh);
            this.Invoke(invoker);
            return;
        }
        // The entity is fetched fresh on every call and replaces the previous one, so later
        // Updates write into the newest object.
        this.Entity = this.project.GetData().GetGeneralSettings();
        // With no entity the controls keep whatever they showed, and Update will do nothing until
        // a later Refresh finds one.
        if (this.Entity != null)
        {
            // Each field is copied only when its row is visible; hidden controls keep their
            // designer defaults and are not read back by Update either.
            if (this.IsHandleCreated)
            {
                if (this.Visibility.DisplayDeviceId())
                {
                    this.tbDeviceId.Text = this.Entity.DeviceId();
                }
                if (this.Visibility.DisplayGateIndex())
                {
                    this.nudGateIndex.Value = this.Entity.GateIdx();
                }
                if (this.Visibility.DisplayDeviceIdx())
                {
                    this.nudDeviceIdx.Value = this.Entity.DeviceIdx();
                }
                if (this.Visibility.DisplayDevicePw())
                {
                    this.tbDevicePw.Text = this.Entity.DevicePw();
                }
                if (this.Visibility.DisplayKeyClearType())
                {
                    // Assigning SelectedIndex outside -1 to Count-1 throws
                    // ArgumentOutOfRangeException, so the stored value must be 0, 1 or 2 here.
                    this.cbKeyClearType.SelectedIndex = this.Entity.KeyClearType();
                    // Called directly because SelectedIndexChanged is not raised when the index is
                    // already the stored one, yet the init password box must still get the
                    // matching enable state.
                    this.cbKeyClearType_SelectedIndexChanged(this.cbKeyClearType, null);
                }
                if (this.Visibility.DisplayInitPw())
                {
                    this.tbInitPw.Text = this.Entity.InitPw();
                }
                if (this.Visibility.DisplayInitEnable())
                {
                    this.cbInitEnable.Checked = this.Entity.InitEnable();
                }
                if (this.Visibility.DisplayMtrAlarm())
                {
                    this.cbMtrAlarm.Checked = this.Entity.MtrAlarm();
                    // Called directly for the same reason: CheckedChanged fires only on a real
                    // change, and the alarm-time box's enable state has to follow the loaded
                    // value.
                    this.cbMtrAlarm_CheckedChanged(this.cbMtrAlarm, null);
                }
                if (this.Visibility.DisplayMtrAlarmTime())
                {
                    this.nudMtrAlarmTime.Value = this.Entity.MtrAlarmTime();
                }
                if (this.Visibility.DisplaySumLocMode())
                {
                    // The combo holds two items, so only 0, 1 or -1 can be selected without an
                    // exception.
                    this.cbSumLocMode.SelectedIndex = this.Entity.SumLocMode();
                }
                if (this.Visibility.DisplayUserInput())
                {
                    this.cbUserInput.SelectedIndex = this.Entity.UserInput();
                }
                if (this.Visibility.DisplayDollarStartTime())
                {
                    this.nudDollarStartTime.Value = this.Entity.DollarStartTime();
                }
                if (this.Visibility.DisplayDollarEndTime())
                {
                    this.nudDollarEndTime.Value = this.Entity.DollarEndTime();
                }
                if (this.Visibility.DisplayRoundDelayTime())
                {
                    this.nudRoundDelayTime.Value = this.Entity.RoundDelayTime();
                }
                if (this.Visibility.DisplayInitType())
                {
                    this.cbInitType.SelectedIndex = this.Entity.InitType();
                }
                if (this.Visibility.DisplayFms())
                {
                    this.cbFms.Checked = this.Entity.Fms();
                }
                if (this.Visibility.DisplayUnlockShowStatus())
                {
                    this.cbUnlockShowStatus.Checked = this.Entity.UnlockShowStatus();
                }
                if (this.Visibility.DisplayUnlockBellOn())
                {
                    this.cbUnlockBellOn.Checked = this.Entity.UnlockBellOn();
                }
                if (this.Visibility.DisplayRsvLockShare())
                {
                    this.cbRsvLockShare.Checked = this.Entity.RsvLockShare();
                }
                if (this.Visibility.DisplayUnionLockOff())
                {
                    this.cbUnionLockOff.Checked = this.Entity.UnionLockOff();
                }
                if (this.Visibility.DisplayTryCount())
                {
                    // Casting in Update truncates the decimal, and here the stored int is
                    // converted back; the designer sets at most 8 for this box.
                    this.nudTryCount.Value = this.Entity.TryCount();
                }
                if (this.Visibility.DisplayAIFareTime())
                {
                    this.nudAIFareTime.Value = this.Entity.AIFareTime();
                }
                if (this.Visibility.DisplayMasterPw())
                {
                    // A null stored password is shown as an empty box; Update turns an empty box
                    // back into null, so the two cases round-trip.
                    if (this.Entity.MasterPw() == null)
                    {
                        this.tbMasterPw.Text = string.Empty;
                    }
                    else
                    {
                        this.tbMasterPw.Text = this.Entity.MasterPw();
                    }
                }
                else
                {
                    // When the master password row is hidden the box is emptied, matching Update,
                    // which then stores null.
                    this.tbMasterPw.Text = string.Empty;
                }
                if (this.Visibility.DisplayLogServer())
                {
                    this.cbLogServer.Checked = this.Entity.LogServer();
                }
                if (this.Visibility.DisplayMasterDevice())
                {
                    this.cbMasterDevice.Checked = this.Entity.MasterDevice();
                }
                if (this.Visibility.DisplayKbdLock())
                {
                    this.cbKbdLock.Checked = this.Entity.KbdLock();
                }
                if (this.Visibility.DisplayAreaCode())
                {
                    this.cbAreaCode.SelectedIndex = this.Entity.AreaCode();
                }
                if (this.Visibility.DisplayScannedReadDelayTime())
                {
                    this.nudScannedReadDelayTime.Value = this.Entity.ScannedReadDelayTime();
                }
                if (this.Visibility.DisplayAutoClearTime())
                {
                    this.nudAutoClearTime.Value = this.Entity.AutoClearTime();
                }
                if (this.Visibility.DisplayAutoClear())
                {
                    this.cbAutoClear.Checked = this.Entity.AutoClear();
                }
            }
        }
    }
    #endregion
    #region
    /// <summary>
    /// Writes each visible control's value into the shared entity in place; hidden fields keep
    /// their stored values, except the master password, which is set to null when hidden.
    /// </summary>
    private void DeviceConfigUpdate()
    {
        // Until Refresh has fetched a non-null entity, validation saves nothing and the control
        // values are dropped.
        if (this.Entity != null)
        {
            // 장비 설정값 저장
            if (this.Visibility.DisplayDeviceId())
            {
                this.Entity.DeviceId(this.tbDeviceId.Text);
            }
            if (this.Visibility.DisplayGateIndex())
            {
                // The (int) cast truncates the decimal toward zero, for example 2.7 becomes 2.
                this.Entity.GateIdx((int)this.nudGateIndex.Value);
            }
            if (this.Visibility.DisplayDeviceIdx())
            {
                this.Entity.DeviceIdx((int)this.nudDeviceIdx.Value);
            }
            if (this.Visibility.DisplayDevicePw())
            {
                this.Entity.DevicePw(this.tbDevicePw.Text);
            }
            if (this.Visibility.DisplayKeyClearType())
            {
                // SelectedIndex is -1 when nothing is selected, and that value is stored as is;
                // only the jump mode below guards against -1.
                this.Entity.KeyClearType(this.cbKeyClearType.SelectedIndex);
            }
            if (this.Visibility.DisplayInitPw())
            {
                this.Entity.InitPw(this.tbInitPw.Text);
            }
            // This checks the visibility rule, not the control's Visible flag, which Load always
            // sets to false. The combo is never filled, so with nothing selected the stored jump
            // mode is kept.
            if (this.Visibility.DisplayJumpMode() && this.cbJumpMode.SelectedIndex != -1)
            {
                this.Entity.JumpMode(this.cbJumpMode.SelectedIndex);
            }
            if (this.Visibility.DisplayInitEnable())
            {
                this.Entity.InitEnable(this.cbInitEnable.Checked);
            }
            if (this.Visibility.DisplayMtrAlarm())
            {
                this.Entity.MtrAlarm(this.cbMtrAlarm.Checked);
            }
            if (this.Visibility.DisplayMtrAlarmTime())
            {
                this.Entity.MtrAlarmTime((int)this.nudMtrAlarmTime.Value);
            }
            if (this.Visibility.DisplaySumLocMode())
            {
                this.Entity.SumLocMode(this.cbSumLocMode.SelectedIndex);
            }
            if (this.Visibility.DisplayUserInput())
            {
                this.Entity.UserInput(this.cbUserInput.SelectedIndex);
            }
            if (this.Visibility.DisplayDollarStartTime())
            {
                this.Entity.DollarStartTime((int)this.nudDollarStartTime.Value);
            }
            if (this.Visibility.DisplayDollarEndTime())
            {
                this.Entity.DollarEndTime((int)this.nudDollarEndTime.Value);
            }
            if (this.Visibility.DisplayRoundDelayTime())
            {
                this.Entity.RoundDelayTime((int)this.nudRoundDelayTime.Value);
            }
            if (this.Visibility.DisplayInitType())
            {
                this.Entity.InitType(this.cbInitType.SelectedIndex);
            }
            if (this.Visibility.DisplayFms())
            {
                this.Entity.Fms(this.cbFms.Checked);
            }
            if (this.Visibility.DisplayUnlockShowStatus())
            {
                this.Entity.UnlockShowStatus(this.cbUnlockShowStatus.Checked);
            }
            if (this.Visibility.DisplayUnlockBellOn())
            {
                this.Entity.UnlockBellOn(this.cbUnlockBellOn.Checked);
            }
            if (this.Visibility.DisplayRsvLockShare())
            {
                this.Entity.RsvLockShare(this.cbRsvLockShare.Checked);
            }
            if (this.Visibility.DisplayUnionLockOff())
            {
                this.Entity.UnionLockOff(this.cbUnionLockOff.Checked);
            }
            if (this.Visibility.DisplayTryCount())
            {
                this.Entity.TryCount((int)this.nudTryCount.Value);
            }
            if (this.Visibility.DisplayAIFareTime())
            {
                this.Entity.AIFareTime((int)this.nudAIFareTime.Value);
            }
            if (this.Visibility.DisplayMasterPw())
            {
                // An empty or null box is stored as null, so "no password" is always null in the
                // entity and never an empty string.
                if (string.IsNullOrEmpty(this.tbMasterPw.Text))
                {
                    this.Entity.MasterPw(null);
                }
                else
                {
                    this.Entity.MasterPw(this.tbMasterPw.Text);
                }
            }
            else
            {
                // With the row hidden, any stored master password is replaced by null on every
                // save.
                this.Entity.MasterPw(null);
            }
            if (this.Visibility.DisplayLogServer())
            {
                this.Entity.LogServer(this.cbLogServer.Checked);
            }
            if (this.Visibility.DisplayMasterDevice())
            {
                this.Entity.MasterDevice(this.cbMasterDevice.Checked);
            }
            if (this.Visibility.DisplayKbdLock())
            {
                this.Entity.KbdLock(this.cbKbdLock.Checked);
            }
            if (this.Visibility.DisplayAreaCode())
            {
                // Saved even when the combo is disabled because the log server option is checked;
                // Enabled only affects input, not what is written back.
                this.Entity.AreaCode(this.cbAreaCode.SelectedIndex);
            }
            if (this.Visibility.DisplayScannedReadDelayTime())
            {
                this.Entity.ScannedReadDelayTime((int)this.nudScannedReadDelayTime.Value);
            }
            if (this.Visibility.DisplayAutoClearTime())
            {
                this.Entity.AutoClearTime((int)this.nudAutoClearTime.Value);
            }
            if (this.Visibility.DisplayAutoClear())
            {
                this.Entity.AutoClear(this.cbAutoClear.Checked);
            }
        }
    }
    #endregion
    #region "체크박스 상태변경에 따른 하위 항목 활성화"
    /// <summary>
    /// Fired by user clicks and by Refresh assigning a new Checked value.
    /// </summary>
    private void cbLogServer_CheckedChanged(object sender, EventArgs e)
    {
        ApplyLogServerState();
    }
    /// <summary>
    /// When the log server box is checked, the four options below it are disabled; when it is
    /// cleared they are enabled again. Their values are still displayed and saved either way.
    /// </summary>
    private void ApplyLogServerState()
    {
        cbMasterDevice.Enabled = !cbLogServer.Checked;
        cbKbdLock.Enabled = !cbLogServer.Checked;
        cbAreaCode.Enabled = !cbLogServer.Checked;
        cbAutoClear.Enabled = !cbLogServer.Checked;
    }
    #endregion
    #region "필드체 포커스 잃을시 valid 검증"
    /// <summary>
    /// Handles the Validating event of the Device ID box; cancelling it keeps the focus in the box
    /// and stops the panel's Validated handler from saving.
    /// </summary>
    private void tbDeviceId_Validating(object sender, CancelEventArgs e)
    {
        TextBox tb = sender as TextBox;
        if (tb != null)
        {
            // MaxLength 16 limits typing only; text assigned from code, such as a longer stored
            // Device ID set by Refresh, can exceed it, so both bounds are checked. An empty box is
            // rejected as well.
            if (tb.TextLength == 0 || tb.TextLength > 16)
            {
                MessageHelper.ShowMessageForm(this.ParentForm, LocalizedStrings.FindTextByCode(5645));
                // The message box is owned by ParentForm, which is null while the panel has no
                // form.
                e.Cancel = true;
            }
        }
    }
    #endregion
    #region "패널을 클릭했을 경우 beakground에 focus 주기"
    /// <summary>
    /// Clicking empty table space moves focus to the table, so the field that had focus is
    /// validated and, through Validated, can be saved.
    /// </summary>
    private void mainPanel_Click(object sender, EventArgs e)
    {
        TableLayoutPanel tb = sender as TableLayoutPanel;
        if (tb != null)
        {
            tb.Select();
        }
    }
    #endregion
    #region "알람 체크박스의 상태변경에 따른 이벤트처리"
    private void cbMtrAlarm_CheckedChanged(object sender, EventArgs e)
    {
        // A checked alarm box disables the alarm time entry, and a cleared one enables it; the
        // value is still saved in both states.
        nudMtrAlarmTime.Enabled = !cbMtrAlarm.Checked;
    }
    #endregion
    #region "키 제거 형태 콤보박스의 아이템 변경에 따른 이벤트처리"
    private void cbKeyClearType_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The init password box is enabled only when the second or third key-clear item is
        // selected (index 1 or 2); index 0 or no selection (-1) disables it.
        tbInitPw.Enabled = cbKeyClearType.SelectedIndex > 0;
    }
    #endregion
}
