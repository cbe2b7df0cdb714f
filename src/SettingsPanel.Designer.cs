using System.Windows.Forms;

public sealed partial class SettingsPanel : UserControl
{
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label lblTitle;
    private System.Windows.Forms.Label lblGateIdx;
    private Pelratix.Windows.Forms.PasswordBox tbDevicePw;
    private System.Windows.Forms.Label lblDevicePw;
    private System.Windows.Forms.TableLayoutPanel mainPanel;
    private System.Windows.Forms.Label lblDeviceId;
    private System.Windows.Forms.Label lblDollarStartTime;
    private System.Windows.Forms.Label lblDollarEndTime;
    private System.Windows.Forms.Label lblRoundDelayTime;
    private System.Windows.Forms.CheckBox cbFms;
    private System.Windows.Forms.CheckBox cbLogServer;
    private System.Windows.Forms.CheckBox cbMasterDevice;
    private System.Windows.Forms.CheckBox cbKbdLock;
    private System.Windows.Forms.Label lblScannedReadDelayTime;
    private Pelratix.Windows.Forms.ExNumericUpDown nudScannedReadDelayTime;
    private Pelratix.Windows.Forms.ExNumericUpDown nudRoundDelayTime;
    private Pelratix.Windows.Forms.ExNumericUpDown nudDollarEndTime;
    private Pelratix.Windows.Forms.ExNumericUpDown nudDollarStartTime;
    private System.Windows.Forms.TextBox tbDeviceId;
    private System.Windows.Forms.Label lblSubTitle;
    private System.Windows.Forms.Label lblSumLocMode;
    private System.Windows.Forms.ComboBox cbSumLocMode;
    private System.Windows.Forms.Label lblAutoClearTime;
    private Pelratix.Windows.Forms.ExNumericUpDown nudAutoClearTime;
    private System.Windows.Forms.ComboBox cbAreaCode;
    private System.Windows.Forms.Label lblAreaCode;
    private System.Windows.Forms.CheckBox cbInitEnable;
    private System.Windows.Forms.CheckBox cbMtrAlarm;
    private System.Windows.Forms.Label lblMtrAlarmTime;
    private Pelratix.Windows.Forms.ExNumericUpDown nudMtrAlarmTime;
    private System.Windows.Forms.ComboBox cbUserInput;
    private System.Windows.Forms.Label lblUserInput;
    private Pelratix.Windows.Forms.ExNumericUpDown nudGateIndex;
    private System.Windows.Forms.Label lblJumpMode;
    private System.Windows.Forms.ComboBox cbJumpMode;
    private System.Windows.Forms.ComboBox cbInitType;
    private System.Windows.Forms.Label lblInitType;
    private System.Windows.Forms.Label lblDeviceIdx;
    private Pelratix.Windows.Forms.ExNumericUpDown nudDeviceIdx;
    private System.Windows.Forms.ComboBox cbKeyClearType;
    private System.Windows.Forms.Label lblKeyClearType;
    private System.Windows.Forms.Label lblInitPw;
    private Pelratix.Windows.Forms.PasswordBox tbInitPw;
    private System.Windows.Forms.CheckBox cbUnlockShowStatus;
    private System.Windows.Forms.CheckBox cbUnlockBellOn;
    private System.Windows.Forms.CheckBox cbRsvLockShare;
    private System.Windows.Forms.CheckBox cbUnionLockOff;
    private System.Windows.Forms.Label lblTryCount;
    private Pelratix.Windows.Forms.ExNumericUpDown nudTryCount;
    private System.Windows.Forms.CheckBox cbAutoClear;
    private System.Windows.Forms.Label lblAIFareTime;
    private Pelratix.Windows.Forms.ExNumericUpDown nudAIFareTime;
    private Pelratix.Windows.Forms.PasswordBox tbMasterPw;
    private System.Windows.Forms.Label lblMasterPw;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.lblTitle = new System.Windows.Forms.Label();
        this.lblGateIdx = new System.Windows.Forms.Label();
        this.tbDevicePw = new Pelratix.Windows.Forms.PasswordBox();
        this.lblDevicePw = new System.Windows.Forms.Label();
        this.lblSubTitle = new System.Windows.Forms.Label();
        this.tbDeviceId = new System.Windows.Forms.TextBox();
        this.lblScannedReadDelayTime = new System.Windows.Forms.Label();
        this.cbKbdLock = new System.Windows.Forms.CheckBox();
        this.cbMasterDevice = new System.Windows.Forms.CheckBox();
        this.cbLogServer = new System.Windows.Forms.CheckBox();
        this.cbFms = new System.Windows.Forms.CheckBox();
        this.lblRoundDelayTime = new System.Windows.Forms.Label();
        this.lblDollarEndTime = new System.Windows.Forms.Label();
        this.lblDollarStartTime = new System.Windows.Forms.Label();
        this.lblDeviceId = new System.Windows.Forms.Label();
        this.mainPanel = new System.Windows.Forms.TableLayoutPanel();
        this.lblAutoClearTime = new System.Windows.Forms.Label();
        this.nudAutoClearTime = new Pelratix.Windows.Forms.ExNumericUpDown();
        this.nudScannedReadDelayTime = new Pelratix.Windows.Forms.ExNumericUpDown();
        this.cbAreaCode = new System.Windows.Forms.ComboBox();
        this.lblAreaCode = new System.Windows.Forms.Label();
        this.cbInitEnable = new System.Windows.Forms.CheckBox();
        this.cbMtrAlarm = new System.Windows.Forms.CheckBox();
        this.lblSumLocMode = new System.Windows.Forms.Label();
        this.cbSumLocMode = new System.Windows.Forms.ComboBox();
        this.lblMtrAlarmTime = new System.Windows.Forms.Label();
        this.nudMtrAlarmTime = new Pelratix.Windows.Forms.ExNumericUpDown();
        this.cbUserInput = new System.Windows.Forms.ComboBox();
        this.lblUserInput = new System.Windows.Forms.Label();
        this.nudDollarStartTime = new Pelratix.Windows.Forms.ExNumericUpDown();
        this.nudDollarEndTime = new Pelratix.Windows.Forms.ExNumericUpDown();
        this.nudRoundDelayTime = new Pelratix.Windows.Forms.ExNumericUpDown();
        this.nudGateIndex = new Pelratix.Windows.Forms.ExNumericUpDown();
        this.cbJumpMode = new System.Windows.Forms.ComboBox();
        this.lblJumpMode = new System.Windows.Forms.Label();
        this.cbInitType = new System.Windows.Forms.ComboBox();
        this.lblInitType = new System.Windows.Forms.Label();
        this.lblDeviceIdx = new System.Windows.Forms.Label();
        this.nudDeviceIdx = new Pelratix.Windows.Forms.ExNumericUpDown();
        this.cbKeyClearType = new System.Windows.Forms.ComboBox();
        this.lblKeyClearType = new System.Windows.Forms.Label();
        this.lblInitPw = new System.Windows.Forms.Label();
        this.tbInitPw = new Pelratix.Windows.Forms.PasswordBox();
        this.cbUnlockShowStatus = new System.Windows.Forms.CheckBox();
        this.cbUnlockBellOn = new System.Windows.Forms.CheckBox();
        this.cbRsvLockShare = new System.Windows.Forms.CheckBox();
        this.cbUnionLockOff = new System.Windows.Forms.CheckBox();
        this.lblTryCount = new System.Windows.Forms.Label();
        this.cbAutoClear = new System.Windows.Forms.CheckBox();
        this.lblAIFareTime = new System.Windows.Forms.Label();
        this.nudTryCount = new Pelratix.Windows.Forms.ExNumericUpDown();
        this.nudAIFareTime = new Pelratix.Windows.Forms.ExNumericUpDown();
        this.tbMasterPw = new Pelratix.Windows.Forms.PasswordBox();
        this.lblMasterPw = new System.Windows.Forms.Label();
        this.mainPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.nudAutoClearTime)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudScannedReadDelayTime)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudMtrAlarmTime)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudDollarStartTime)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudDollarEndTime)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudRoundDelayTime)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudGateIndex)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudDeviceIdx)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudTryCount)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudAIFareTime)).BeginInit();
        this.SuspendLayout();
        //
        // lblTitle
        //
        this.lblTitle.BackColor = System.Drawing.Color.Silver;
        this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
        this.lblTitle.Font = new System.Drawing.Font(StringDecoder.GetString(1914265347), 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.lblTitle.Location = new System.Drawing.Point(0, 0);
        this.lblTitle.Name = StringDecoder.GetString(1914265398);
        this.lblTitle.Size = new System.Drawing.Size(311, 21);
        this.lblTitle.TabIndex = 0;
        this.lblTitle.Text = StringDecoder.GetString(1914260779);
        this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        //
        // lblGateIdx
        //
        this.lblGateIdx.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblGateIdx.AutoSize = true;
        this.lblGateIdx.Location = new System.Drawing.Point(105, 54);
        this.lblGateIdx.Name = StringDecoder.GetString(1914270426);
        this.lblGateIdx.Size = new System.Drawing.Size(47, 12);
        this.lblGateIdx.TabIndex = 1;
        this.lblGateIdx.Text = StringDecoder.GetString(1914270452);
        //
        // tbDevicePw
        //
        this.tbDevicePw.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.tbDevicePw.Location = new System.Drawing.Point(158, 104);
        this.tbDevicePw.MaxLength = 8;
        this.tbDevicePw.Name = StringDecoder.GetString(1914270437);
        this.tbDevicePw.PasswordFixedLength = false;
        this.tbDevicePw.PasswordType = Pelratix.Windows.Forms.PasswordTypes.AlphaNumeric;
        this.tbDevicePw.ShortcutsEnabled = false;
        this.tbDevicePw.Size = new System.Drawing.Size(100, 21);
        this.tbDevicePw.TabIndex = 1;
        this.tbDevicePw.UseSystemPasswordChar = true;
        //
        // lblDevicePw
        //
        this.lblDevicePw.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblDevicePw.AutoSize = true;
        this.lblDevicePw.Location = new System.Drawing.Point(99, 108);
        this.lblDevicePw.Name = StringDecoder.GetString(1914270359);
        this.lblDevicePw.Size = new System.Drawing.Size(53, 12);
        this.lblDevicePw.TabIndex = 7;
        this.lblDevicePw.Text = StringDecoder.GetString(1914270337);
        //
        // lblSubTitle
        //
        this.lblSubTitle.AutoSize = true;
        this.lblSubTitle.BackColor = System.Drawing.Color.Silver;
        this.mainPanel.SetColumnSpan(this.lblSubTitle, 2);
        this.lblSubTitle.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblSubTitle.Font = new System.Drawing.Font(StringDecoder.GetString(1914265347), 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.lblSubTitle.Location = new System.Drawing.Point(3, 648);
        this.lblSubTitle.Name = StringDecoder.GetString(1914270384);
        this.lblSubTitle.Size = new System.Drawing.Size(305, 19);
        this.lblSubTitle.TabIndex = 24;
        this.lblSubTitle.Text = StringDecoder.GetString(1914270377);
        this.lblSubTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        //
        // tbDeviceId
        //
        this.tbDeviceId.Location = new System.Drawing.Point(158, 23);
        this.tbDeviceId.MaxLength = 16;
        this.tbDeviceId.Name = StringDecoder.GetString(1914270296);
        this.tbDeviceId.ShortcutsEnabled = false;
        this.tbDeviceId.Size = new System.Drawing.Size(100, 21);
        this.tbDeviceId.TabIndex = 0;
        this.tbDeviceId.Validating += new System.ComponentModel.CancelEventHandler(this.tbDeviceId_Validating);
        //
        // lblScannedReadDelayTime
        //
        this.lblScannedReadDelayTime.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblScannedReadDelayTime.AutoSize = true;
        this.lblScannedReadDelayTime.Location = new System.Drawing.Point(75, 788);
        this.lblScannedReadDelayTime.Name = StringDecoder.GetString(1914270286);
        this.lblScannedReadDelayTime.Size = new System.Drawing.Size(77, 12);
        this.lblScannedReadDelayTime.TabIndex = 14;
        this.lblScannedReadDelayTime.Text = StringDecoder.GetString(1914270308);
        //
        // cbKbdLock
        //
        this.cbKbdLock.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.cbKbdLock.AutoSize = true;
        this.cbKbdLock.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.cbKbdLock.Location = new System.Drawing.Point(56, 736);
        this.cbKbdLock.Name = StringDecoder.GetString(1914270227);
        this.cbKbdLock.Size = new System.Drawing.Size(96, 16);
        this.cbKbdLock.TabIndex = 25;
        this.cbKbdLock.Text = StringDecoder.GetString(1914270258);
        this.cbKbdLock.UseVisualStyleBackColor = true;
        //
        // cbMasterDevice
        //
        this.cbMasterDevice.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.cbMasterDevice.AutoSize = true;
        this.cbMasterDevice.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.cbMasterDevice.Location = new System.Drawing.Point(68, 692);
        this.cbMasterDevice.Name = StringDecoder.GetString(1914270253);
        this.cbMasterDevice.Size = new System.Drawing.Size(84, 16);
        this.cbMasterDevice.TabIndex = 24;
        this.cbMasterDevice.Text = StringDecoder.GetString(1914270687);
        this.cbMasterDevice.UseVisualStyleBackColor = true;
        //
        // cbLogServer
        //
        this.cbLogServer.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.cbLogServer.AutoSize = true;
        this.cbLogServer.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.cbLogServer.Location = new System.Drawing.Point(80, 670);
        this.cbLogServer.Name = StringDecoder.GetString(1914270664);
        this.cbLogServer.Size = new System.Drawing.Size(72, 16);
        this.cbLogServer.TabIndex = 23;
        this.cbLogServer.Text = StringDecoder.GetString(1914270689);
        this.cbLogServer.UseVisualStyleBackColor = true;
        this.cbLogServer.CheckedChanged += new System.EventHandler(this.cbLogServer_CheckedChanged);
        //
        // cbFms
        //
        this.cbFms.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.cbFms.AutoSize = true;
        this.cbFms.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.cbFms.Location = new System.Drawing.Point(56, 521);
        this.cbFms.Name = StringDecoder.GetString(1914270608);
        this.cbFms.Size = new System.Drawing.Size(96, 16);
        this.cbFms.TabIndex = 14;
        this.cbFms.Text = StringDecoder.GetString(1914270600);
        this.cbFms.UseVisualStyleBackColor = true;
        //
        // lblRoundDelayTime
        //
        this.lblRoundDelayTime.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblRoundDelayTime.AutoSize = true;
        this.lblRoundDelayTime.Location = new System.Drawing.Point(15, 472);
        this.lblRoundDelayTime.Name = StringDecoder.GetString(1914270631);
        this.lblRoundDelayTime.Size = new System.Drawing.Size(137, 12);
        this.lblRoundDelayTime.TabIndex = 6;
        this.lblRoundDelayTime.Text = StringDecoder.GetString(1914270532);
        //
        // lblDollarEndTime
        //
        this.lblDollarEndTime.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblDollarEndTime.AutoSize = true;
        this.lblDollarEndTime.Location = new System.Drawing.Point(15, 445);
        this.lblDollarEndTime.Name = StringDecoder.GetString(1914270587);
        this.lblDollarEndTime.Size = new System.Drawing.Size(137, 12);
        this.lblDollarEndTime.TabIndex = 4;
        this.lblDollarEndTime.Text = StringDecoder.GetString(1914270494);
        //
        // lblDollarStartTime
        //
        this.lblDollarStartTime.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblDollarStartTime.AutoSize = true;
        this.lblDollarStartTime.Location = new System.Drawing.Point(3, 418);
        this.lblDollarStartTime.Name = StringDecoder.GetString(1914270525);
        this.lblDollarStartTime.Size = new System.Drawing.Size(149, 12);
        this.lblDollarStartTime.TabIndex = 2;
        this.lblDollarStartTime.Text = StringDecoder.GetString(1914269908);
        //
        // lblDeviceId
        //
        this.lblDeviceId.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblDeviceId.AutoSize = true;
        this.lblDeviceId.Location = new System.Drawing.Point(99, 27);
        this.lblDeviceId.Name = StringDecoder.GetString(1914269941);
        this.lblDeviceId.Size = new System.Drawing.Size(53, 12);
        this.lblDeviceId.TabIndex = 0;
        this.lblDeviceId.Text = StringDecoder.GetString(1914269947);
        //
        // mainPanel
        //
        this.mainPanel.AutoScroll = true;
        this.mainPanel.AutoSize = true;
        this.mainPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.mainPanel.ColumnCount = 4;
        this.mainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.mainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.mainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.mainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.mainPanel.Controls.Add(this.lblScannedReadDelayTime, 1, 32);
        this.mainPanel.Controls.Add(this.lblAutoClearTime, 1, 33);
        this.mainPanel.Controls.Add(this.nudAutoClearTime, 2, 33);
        this.mainPanel.Controls.Add(this.nudScannedReadDelayTime, 2, 32);
        this.mainPanel.Controls.Add(this.tbDeviceId, 2, 1);
        this.mainPanel.Controls.Add(this.lblSubTitle, 1, 26);
        this.mainPanel.Controls.Add(this.lblDeviceId, 1, 1);
        this.mainPanel.Controls.Add(this.cbLogServer, 1, 27);
        this.mainPanel.Controls.Add(this.cbMasterDevice, 1, 28);
        this.mainPanel.Controls.Add(this.cbKbdLock, 1, 30);
        this.mainPanel.Controls.Add(this.cbAreaCode, 2, 31);
        this.mainPanel.Controls.Add(this.lblAreaCode, 1, 31);
        this.mainPanel.Controls.Add(this.cbInitEnable, 1, 9);
        this.mainPanel.Controls.Add(this.cbMtrAlarm, 1, 10);
        this.mainPanel.Controls.Add(this.lblSumLocMode, 1, 12);
        this.mainPanel.Controls.Add(this.cbSumLocMode, 2, 12);
        this.mainPanel.Controls.Add(this.lblMtrAlarmTime, 1, 11);
        this.mainPanel.Controls.Add(this.nudMtrAlarmTime, 2, 11);
        this.mainPanel.Controls.Add(this.cbUserInput, 2, 15);
        this.mainPanel.Controls.Add(this.lblUserInput, 1, 15);
        this.mainPanel.Controls.Add(this.lblDollarStartTime, 1, 16);
        this.mainPanel.Controls.Add(this.lblDollarEndTime, 1, 17);
        this.mainPanel.Controls.Add(this.lblRoundDelayTime, 1, 18);
        this.mainPanel.Controls.Add(this.nudDollarStartTime, 2, 16);
        this.mainPanel.Controls.Add(this.nudDollarEndTime, 2, 17);
        this.mainPanel.Controls.Add(this.nudRoundDelayTime, 2, 18);
        this.mainPanel.Controls.Add(this.cbFms, 1, 20);
        this.mainPanel.Controls.Add(this.tbDevicePw, 2, 4);
        this.mainPanel.Controls.Add(this.lblGateIdx, 1, 2);
        this.mainPanel.Controls.Add(this.lblDevicePw, 1, 4);
        this.mainPanel.Controls.Add(this.nudGateIndex, 2, 2);
        this.mainPanel.Controls.Add(this.cbJumpMode, 2, 8);
        this.mainPanel.Controls.Add(this.lblJumpMode, 1, 8);
        this.mainPanel.Controls.Add(this.cbInitType, 2, 19);
        this.mainPanel.Controls.Add(this.lblInitType, 1, 19);
        this.mainPanel.Controls.Add(this.lblDeviceIdx, 1, 3);
        this.mainPanel.Controls.Add(this.nudDeviceIdx, 2, 3);
        this.mainPanel.Controls.Add(this.cbKeyClearType, 2, 6);
        this.mainPanel.Controls.Add(this.lblKeyClearType, 1, 6);
        this.mainPanel.Controls.Add(this.lblInitPw, 1, 7);
        this.mainPanel.Controls.Add(this.tbInitPw, 2, 7);
        this.mainPanel.Controls.Add(this.cbUnlockShowStatus, 1, 21);
        this.mainPanel.Controls.Add(this.cbUnlockBellOn, 1, 22);
        this.mainPanel.Controls.Add(this.cbRsvLockShare, 1, 23);
        this.mainPanel.Controls.Add(this.cbUnionLockOff, 1, 24);
        this.mainPanel.Controls.Add(this.lblTryCount, 1, 13);
        this.mainPanel.Controls.Add(this.cbAutoClear, 1, 29);
        this.mainPanel.Controls.Add(this.lblAIFareTime, 1, 14);
        this.mainPanel.Controls.Add(this.nudTryCount, 2, 13);
        this.mainPanel.Controls.Add(this.nudAIFareTime, 2, 14);
        this.mainPanel.Controls.Add(this.tbMasterPw, 2, 5);
        this.mainPanel.Controls.Add(this.lblMasterPw, 1, 5);
        this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.mainPanel.Location = new System.Drawing.Point(0, 21);
        this.mainPanel.Name = StringDecoder.GetString(1914265535);
        this.mainPanel.RowCount = 35;
        this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
        this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.mainPanel.Size = new System.Drawing.Size(311, 847);
        this.mainPanel.TabIndex = 0;
        this.mainPanel.Click += new System.EventHandler(this.mainPanel_Click);
        //
        // lblAutoClearTime
        //
        this.lblAutoClearTime.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblAutoClearTime.AutoSize = true;
        this.lblAutoClearTime.Location = new System.Drawing.Point(15, 815);
        this.lblAutoClearTime.Name = StringDecoder.GetString(1914269930);
        this.lblAutoClearTime.Size = new System.Drawing.Size(137, 12);
        this.lblAutoClearTime.TabIndex = 15;
        this.lblAutoClearTime.Text = StringDecoder.GetString(1914269832);
        //
        // nudAutoClearTime
        //
        this.nudAutoClearTime.Arithmetic = true;
        this.nudAutoClearTime.Increment = new decimal(new int[] { 5, 0, 0, 0 });
        this.nudAutoClearTime.Location = new System.Drawing.Point(158, 811);
        this.nudAutoClearTime.Maximum = new decimal(new int[] { 635, 0, 0, 0 });
        this.nudAutoClearTime.MaximumText = null;
        this.nudAutoClearTime.MinimumText = null;
        this.nudAutoClearTime.Name = StringDecoder.GetString(1914269871);
        this.nudAutoClearTime.Size = new System.Drawing.Size(100, 21);
        this.nudAutoClearTime.TabIndex = 29;
        this.nudAutoClearTime.Value = new decimal(new int[] { 120, 0, 0, 0 });
        //
        // nudScannedReadDelayTime
        //
        this.nudScannedReadDelayTime.Arithmetic = false;
        this.nudScannedReadDelayTime.Location = new System.Drawing.Point(158, 784);
        this.nudScannedReadDelayTime.Maximum = new decimal(new int[] { 25, 0, 0, 0 });
        this.nudScannedReadDelayTime.MaximumText = null;
        this.nudScannedReadDelayTime.Minimum = new decimal(new int[] { 25, 0, 0, -2147483648 });
        this.nudScannedReadDelayTime.MinimumText = null;
        this.nudScannedReadDelayTime.Name = StringDecoder.GetString(1914269773);
        this.nudScannedReadDelayTime.Size = new System.Drawing.Size(100, 21);
        this.nudScannedReadDelayTime.TabIndex = 28;
        //
        // cbAreaCode
        //
        this.cbAreaCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbAreaCode.FormattingEnabled = true;
        this.cbAreaCode.Location = new System.Drawing.Point(158, 758);
        this.cbAreaCode.Name = StringDecoder.GetString(1914269819);
        this.cbAreaCode.Size = new System.Drawing.Size(150, 20);
        this.cbAreaCode.TabIndex = 74;
        //
        // lblAreaCode
        //
        this.lblAreaCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblAreaCode.AutoSize = true;
        this.lblAreaCode.Location = new System.Drawing.Point(75, 762);
        this.lblAreaCode.Name = StringDecoder.GetString(1914269721);
        this.lblAreaCode.Size = new System.Drawing.Size(77, 12);
        this.lblAreaCode.TabIndex = 75;
        this.lblAreaCode.Text = StringDecoder.GetString(1914269759);
        //
        // cbInitEnable
        //
        this.cbInitEnable.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.cbInitEnable.AutoSize = true;
        this.cbInitEnable.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.cbInitEnable.Checked = true;
        this.cbInitEnable.CheckState = System.Windows.Forms.CheckState.Checked;
        this.cbInitEnable.Location = new System.Drawing.Point(110, 237);
        this.cbInitEnable.Name = StringDecoder.GetString(1914269738);
        this.cbInitEnable.Size = new System.Drawing.Size(42, 16);
        this.cbInitEnable.TabIndex = 76;
        this.cbInitEnable.Text = StringDecoder.GetString(1914270175);
        this.cbInitEnable.UseVisualStyleBackColor = true;
        //
        // cbMtrAlarm
        //
        this.cbMtrAlarm.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.cbMtrAlarm.AutoSize = true;
        this.cbMtrAlarm.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.cbMtrAlarm.Checked = true;
        this.cbMtrAlarm.CheckState = System.Windows.Forms.CheckState.Checked;
        this.cbMtrAlarm.Location = new System.Drawing.Point(50, 259);
        this.cbMtrAlarm.Name = StringDecoder.GetString(1914270145);
        this.cbMtrAlarm.Size = new System.Drawing.Size(102, 16);
        this.cbMtrAlarm.TabIndex = 77;
        this.cbMtrAlarm.Text = StringDecoder.GetString(1914270207);
        this.cbMtrAlarm.UseVisualStyleBackColor = true;
        this.cbMtrAlarm.CheckedChanged += new System.EventHandler(this.cbMtrAlarm_CheckedChanged);
        //
        // lblSumLocMode
        //
        this.lblSumLocMode.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblSumLocMode.AutoSize = true;
        this.lblSumLocMode.Location = new System.Drawing.Point(81, 312);
        this.lblSumLocMode.Name = StringDecoder.GetString(1914270102);
        this.lblSumLocMode.Size = new System.Drawing.Size(71, 12);
        this.lblSumLocMode.TabIndex = 66;
        this.lblSumLocMode.Text = StringDecoder.GetString(1914270081);
        //
        // cbSumLocMode
        //
        this.cbSumLocMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbSumLocMode.FormattingEnabled = true;
        this.cbSumLocMode.Location = new System.Drawing.Point(158, 308);
        this.cbSumLocMode.Name = StringDecoder.GetString(1914270138);
        this.cbSumLocMode.Size = new System.Drawing.Size(100, 20);
        this.cbSumLocMode.TabIndex = 11;
        //
        // lblMtrAlarmTime
        //
        this.lblMtrAlarmTime.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblMtrAlarmTime.AutoSize = true;
        this.lblMtrAlarmTime.Location = new System.Drawing.Point(63, 285);
        this.lblMtrAlarmTime.Name = StringDecoder.GetString(1914270037);
        this.lblMtrAlarmTime.Size = new System.Drawing.Size(89, 12);
        this.lblMtrAlarmTime.TabIndex = 78;
        this.lblMtrAlarmTime.Text = StringDecoder.GetString(1914270022);
        //
        // nudMtrAlarmTime
        //
        this.nudMtrAlarmTime.Arithmetic = true;
        this.nudMtrAlarmTime.Location = new System.Drawing.Point(158, 281);
        this.nudMtrAlarmTime.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
        this.nudMtrAlarmTime.MaximumText = null;
        this.nudMtrAlarmTime.Minimum = new decimal(new int[] { 20, 0, 0, -2147483648 });
        this.nudMtrAlarmTime.MinimumText = null;
        this.nudMtrAlarmTime.Name = StringDecoder.GetString(1914270067);
        this.nudMtrAlarmTime.Size = new System.Drawing.Size(100, 21);
        this.nudMtrAlarmTime.TabIndex = 79;
        this.nudMtrAlarmTime.Value = new decimal(new int[] { 6, 0, 0, 0 });
        //
        // cbUserInput
        //
        this.cbUserInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbUserInput.FormattingEnabled = true;
        this.cbUserInput.Location = new System.Drawing.Point(158, 388);
        this.cbUserInput.Name = StringDecoder.GetString(1914270060);
        this.cbUserInput.Size = new System.Drawing.Size(100, 20);
        this.cbUserInput.TabIndex = 80;
        //
        // lblUserInput
        //
        this.lblUserInput.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblUserInput.AutoSize = true;
        this.lblUserInput.Location = new System.Drawing.Point(99, 392);
        this.lblUserInput.Name = StringDecoder.GetString(1914269977);
        this.lblUserInput.Size = new System.Drawing.Size(53, 12);
        this.lblUserInput.TabIndex = 81;
        this.lblUserInput.Text = StringDecoder.GetString(1914270006);
        //
        // nudDollarStartTime
        //
        this.nudDollarStartTime.Arithmetic = true;
        this.nudDollarStartTime.Increment = new decimal(new int[] { 240, 0, 0, 0 });
        this.nudDollarStartTime.Location = new System.Drawing.Point(158, 414);
        this.nudDollarStartTime.Maximum = new decimal(new int[] { 8640, 0, 0, 0 });
        this.nudDollarStartTime.MaximumText = null;
        this.nudDollarStartTime.MinimumText = null;
        this.nudDollarStartTime.Name = StringDecoder.GetString(1914269989);
        this.nudDollarStartTime.Size = new System.Drawing.Size(100, 21);
        this.nudDollarStartTime.TabIndex = 6;
        //
        // nudDollarEndTime
        //
        this.nudDollarEndTime.Arithmetic = true;
        this.nudDollarEndTime.Increment = new decimal(new int[] { 500, 0, 0, 0 });
        this.nudDollarEndTime.Location = new System.Drawing.Point(158, 441);
        this.nudDollarEndTime.Maximum = new decimal(new int[] { 7000, 0, 0, 0 });
        this.nudDollarEndTime.MaximumText = null;
        this.nudDollarEndTime.MinimumText = null;
        this.nudDollarEndTime.Name = StringDecoder.GetString(1914271452);
        this.nudDollarEndTime.Size = new System.Drawing.Size(100, 21);
        this.nudDollarEndTime.TabIndex = 7;
        //
        // nudRoundDelayTime
        //
        this.nudRoundDelayTime.Arithmetic = true;
        this.nudRoundDelayTime.Increment = new decimal(new int[] { 500, 0, 0, 0 });
        this.nudRoundDelayTime.Location = new System.Drawing.Point(158, 468);
        this.nudRoundDelayTime.Maximum = new decimal(new int[] { 7000, 0, 0, 0 });
        this.nudRoundDelayTime.MaximumText = null;
        this.nudRoundDelayTime.MinimumText = null;
        this.nudRoundDelayTime.Name = StringDecoder.GetString(1914271479);
        this.nudRoundDelayTime.Size = new System.Drawing.Size(100, 21);
        this.nudRoundDelayTime.TabIndex = 8;
        //
        // nudGateIndex
        //
        this.nudGateIndex.Arithmetic = true;
        this.nudGateIndex.Location = new System.Drawing.Point(158, 50);
        this.nudGateIndex.Maximum = new decimal(new int[] { 16776415, 0, 0, 0 });
        this.nudGateIndex.MaximumText = null;
        this.nudGateIndex.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.nudGateIndex.MinimumText = null;
        this.nudGateIndex.Name = StringDecoder.GetString(1914271380);
        this.nudGateIndex.Size = new System.Drawing.Size(100, 21);
        this.nudGateIndex.TabIndex = 82;
        this.nudGateIndex.Value = new decimal(new int[] { 1, 0, 0, 0 });
        //
        // cbJumpMode
        //
        this.cbJumpMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbJumpMode.FormattingEnabled = true;
        this.cbJumpMode.Location = new System.Drawing.Point(158, 211);
        this.cbJumpMode.Name = StringDecoder.GetString(1914271366);
        this.cbJumpMode.Size = new System.Drawing.Size(100, 20);
        this.cbJumpMode.TabIndex = 84;
        this.cbJumpMode.Visible = false;
        //
        // lblJumpMode
        //
        this.lblJumpMode.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblJumpMode.AutoSize = true;
        this.lblJumpMode.Location = new System.Drawing.Point(99, 215);
        this.lblJumpMode.Name = StringDecoder.GetString(1914271414);
        this.lblJumpMode.Size = new System.Drawing.Size(53, 12);
        this.lblJumpMode.TabIndex = 83;
        this.lblJumpMode.Text = StringDecoder.GetString(1914271398);
        this.lblJumpMode.Visible = false;
        //
        // cbInitType
        //
        this.cbInitType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbInitType.FormattingEnabled = true;
        this.cbInitType.Location = new System.Drawing.Point(158, 495);
        this.cbInitType.Name = StringDecoder.GetString(1914271317);
        this.cbInitType.Size = new System.Drawing.Size(100, 20);
        this.cbInitType.TabIndex = 74;
        //
        // lblInitType
        //
        this.lblInitType.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblInitType.AutoSize = true;
        this.lblInitType.Location = new System.Drawing.Point(99, 499);
        this.lblInitType.Name = StringDecoder.GetString(1914271299);
        this.lblInitType.Size = new System.Drawing.Size(53, 12);
        this.lblInitType.TabIndex = 6;
        this.lblInitType.Text = StringDecoder.GetString(1914271353);
        //
        // lblDeviceIdx
        //
        this.lblDeviceIdx.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblDeviceIdx.AutoSize = true;
        this.lblDeviceIdx.Location = new System.Drawing.Point(105, 81);
        this.lblDeviceIdx.Name = StringDecoder.GetString(1914271336);
        this.lblDeviceIdx.Size = new System.Drawing.Size(47, 12);
        this.lblDeviceIdx.TabIndex = 1;
        this.lblDeviceIdx.Text = StringDecoder.GetString(1914271236);
        //
        // nudDeviceIdx
        //
        this.nudDeviceIdx.Arithmetic = true;
        this.nudDeviceIdx.Location = new System.Drawing.Point(158, 77);
        this.nudDeviceIdx.Maximum = new decimal(new int[] { 16777215, 0, 0, 0 });
        this.nudDeviceIdx.MaximumText = null;
        this.nudDeviceIdx.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.nudDeviceIdx.MinimumText = null;
        this.nudDeviceIdx.Name = StringDecoder.GetString(1914271285);
        this.nudDeviceIdx.Size = new System.Drawing.Size(100, 21);
        this.nudDeviceIdx.TabIndex = 82;
        this.nudDeviceIdx.Value = new decimal(new int[] { 1, 0, 0, 0 });
        //
        // cbKeyClearType
        //
        this.cbKeyClearType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbKeyClearType.FormattingEnabled = true;
        this.cbKeyClearType.Location = new System.Drawing.Point(158, 158);
        this.cbKeyClearType.Name = StringDecoder.GetString(1914271265);
        this.cbKeyClearType.Size = new System.Drawing.Size(100, 20);
        this.cbKeyClearType.TabIndex = 84;
        this.cbKeyClearType.SelectedIndexChanged += new System.EventHandler(this.cbKeyClearType_SelectedIndexChanged);
        //
        // lblKeyClearType
        //
        this.lblKeyClearType.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblKeyClearType.AutoSize = true;
        this.lblKeyClearType.Location = new System.Drawing.Point(75, 162);
        this.lblKeyClearType.Name = StringDecoder.GetString(1914271686);
        this.lblKeyClearType.Size = new System.Drawing.Size(77, 12);
        this.lblKeyClearType.TabIndex = 83;
        this.lblKeyClearType.Text = StringDecoder.GetString(1914271739);
        //
        // lblInitPw
        //
        this.lblInitPw.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblInitPw.AutoSize = true;
        this.lblInitPw.Location = new System.Drawing.Point(75, 188);
        this.lblInitPw.Name = StringDecoder.GetString(1914271638);
        this.lblInitPw.Size = new System.Drawing.Size(77, 12);
        this.lblInitPw.TabIndex = 85;
        this.lblInitPw.Text = StringDecoder.GetString(1914271626);
        //
        // tbInitPw
        //
        this.tbInitPw.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.tbInitPw.Location = new System.Drawing.Point(158, 184);
        this.tbInitPw.MaxLength = 10;
        this.tbInitPw.Name = StringDecoder.GetString(1914271653);
        this.tbInitPw.PasswordFixedLength = true;
        this.tbInitPw.PasswordType = Pelratix.Windows.Forms.PasswordTypes.AlphaNumeric;
        this.tbInitPw.ShortcutsEnabled = false;
        this.tbInitPw.Size = new System.Drawing.Size(100, 21);
        this.tbInitPw.TabIndex = 1;
        this.tbInitPw.UseSystemPasswordChar = true;
        //
        // cbUnlockShowStatus
        //
        this.cbUnlockShowStatus.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.cbUnlockShowStatus.AutoSize = true;
        this.cbUnlockShowStatus.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.cbUnlockShowStatus.Location = new System.Drawing.Point(80, 543);
        this.cbUnlockShowStatus.Name = StringDecoder.GetString(1914271577);
        this.cbUnlockShowStatus.Size = new System.Drawing.Size(72, 16);
        this.cbUnlockShowStatus.TabIndex = 14;
        this.cbUnlockShowStatus.Text = StringDecoder.GetString(1914271606);
        this.cbUnlockShowStatus.UseVisualStyleBackColor = true;
        //
        // cbUnlockBellOn
        //
        this.cbUnlockBellOn.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.cbUnlockBellOn.AutoSize = true;
        this.cbUnlockBellOn.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.cbUnlockBellOn.Location = new System.Drawing.Point(56, 565);
        this.cbUnlockBellOn.Name = StringDecoder.GetString(1914271589);
        this.cbUnlockBellOn.Size = new System.Drawing.Size(96, 16);
        this.cbUnlockBellOn.TabIndex = 14;
        this.cbUnlockBellOn.Text = StringDecoder.GetString(1914271512);
        this.cbUnlockBellOn.UseVisualStyleBackColor = true;
        //
        // cbRsvLockShare
        //
        this.cbRsvLockShare.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.cbRsvLockShare.AutoSize = true;
        this.cbRsvLockShare.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.cbRsvLockShare.Location = new System.Drawing.Point(80, 587);
        this.cbRsvLockShare.Name = StringDecoder.GetString(1914271499);
        this.cbRsvLockShare.Size = new System.Drawing.Size(72, 16);
        this.cbRsvLockShare.TabIndex = 14;
        this.cbRsvLockShare.Text = StringDecoder.GetString(1914271527);
        this.cbRsvLockShare.UseVisualStyleBackColor = true;
        //
        // cbUnionLockOff
        //
        this.cbUnionLockOff.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.cbUnionLockOff.AutoSize = true;
        this.cbUnionLockOff.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.cbUnionLockOff.Location = new System.Drawing.Point(68, 609);
        this.cbUnionLockOff.Name = StringDecoder.GetString(1914270934);
        this.cbUnionLockOff.Size = new System.Drawing.Size(84, 16);
        this.cbUnionLockOff.TabIndex = 14;
        this.cbUnionLockOff.Text = StringDecoder.GetString(1914270921);
        this.cbUnionLockOff.UseVisualStyleBackColor = true;
        //
        // lblTryCount
        //
        this.lblTryCount.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblTryCount.AutoSize = true;
        this.lblTryCount.Location = new System.Drawing.Point(69, 338);
        this.lblTryCount.Name = StringDecoder.GetString(1914270970);
        this.lblTryCount.Size = new System.Drawing.Size(83, 12);
        this.lblTryCount.TabIndex = 86;
        this.lblTryCount.Text = StringDecoder.GetString(1914270954);
        //
        // cbAutoClear
        //
        this.cbAutoClear.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.cbAutoClear.AutoSize = true;
        this.cbAutoClear.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.cbAutoClear.Location = new System.Drawing.Point(80, 714);
        this.cbAutoClear.Name = StringDecoder.GetString(1914270851);
        this.cbAutoClear.Size = new System.Drawing.Size(72, 16);
        this.cbAutoClear.TabIndex = 88;
        this.cbAutoClear.Text = StringDecoder.GetString(1914270884);
        this.cbAutoClear.UseVisualStyleBackColor = true;
        //
        // lblAIFareTime
        //
        this.lblAIFareTime.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblAIFareTime.AutoSize = true;
        this.lblAIFareTime.Location = new System.Drawing.Point(63, 365);
        this.lblAIFareTime.Name = StringDecoder.GetString(1914270891);
        this.lblAIFareTime.Size = new System.Drawing.Size(89, 12);
        this.lblAIFareTime.TabIndex = 86;
        this.lblAIFareTime.Text = StringDecoder.GetString(1914270789);
        //
        // nudTryCount
        //
        this.nudTryCount.Arithmetic = true;
        this.nudTryCount.Location = new System.Drawing.Point(158, 334);
        this.nudTryCount.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
        this.nudTryCount.MaximumText = null;
        this.nudTryCount.MinimumText = StringDecoder.GetString(1914270844);
        this.nudTryCount.Name = StringDecoder.GetString(1914270821);
        this.nudTryCount.Size = new System.Drawing.Size(100, 21);
        this.nudTryCount.TabIndex = 87;
        //
        // nudAIFareTime
        //
        this.nudAIFareTime.Arithmetic = true;
        this.nudAIFareTime.Increment = new decimal(new int[] { 500, 0, 0, 0 });
        this.nudAIFareTime.Location = new System.Drawing.Point(158, 361);
        this.nudAIFareTime.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
        this.nudAIFareTime.MaximumText = null;
        this.nudAIFareTime.Minimum = new decimal(new int[] { 500, 0, 0, 0 });
        this.nudAIFareTime.MinimumText = null;
        this.nudAIFareTime.Name = StringDecoder.GetString(1914270741);
        this.nudAIFareTime.Size = new System.Drawing.Size(100, 21);
        this.nudAIFareTime.TabIndex = 6;
        this.nudAIFareTime.Value = new decimal(new int[] { 500, 0, 0, 0 });
        //
        // tbMasterPw
        //
        this.tbMasterPw.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.tbMasterPw.Location = new System.Drawing.Point(158, 131);
        this.tbMasterPw.MaxLength = 6;
        this.tbMasterPw.Name = StringDecoder.GetString(1914270727);
        this.tbMasterPw.PasswordFixedLength = true;
        this.tbMasterPw.PasswordType = Pelratix.Windows.Forms.PasswordTypes.Numeric;
        this.tbMasterPw.ShortcutsEnabled = false;
        this.tbMasterPw.Size = new System.Drawing.Size(100, 21);
        this.tbMasterPw.TabIndex = 1;
        this.tbMasterPw.UseSystemPasswordChar = true;
        this.tbMasterPw.Visible = false;
        //
        // lblMasterPw
        //
        this.lblMasterPw.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblMasterPw.AutoSize = true;
        this.lblMasterPw.Location = new System.Drawing.Point(99, 135);
        this.lblMasterPw.Name = StringDecoder.GetString(1914270771);
        this.lblMasterPw.Size = new System.Drawing.Size(53, 12);
        this.lblMasterPw.TabIndex = 7;
        this.lblMasterPw.Text = StringDecoder.GetString(1914270767);
        this.lblMasterPw.Visible = false;
        //
        // SettingsPanel
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoSize = true;
        this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.Controls.Add(this.mainPanel);
        this.Controls.Add(this.lblTitle);
        this.DoubleBuffered = true;
        this.Name = StringDecoder.GetString(1914271198);
        this.Size = new System.Drawing.Size(311, 868);
        this.Load += new System.EventHandler(this.SettingsPanel_Load);
        this.Validated += new System.EventHandler(this.SettingsPanel_Validated);
        this.mainPanel.ResumeLayout(false);
        this.mainPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.nudAutoClearTime)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudScannedReadDelayTime)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudMtrAlarmTime)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudDollarStartTime)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudDollarEndTime)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudRoundDelayTime)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudGateIndex)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudDeviceIdx)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudTryCount)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudAIFareTime)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
