using System.ComponentModel;
using Pelratix.Windows.Forms;
using System.Windows.Forms;
using System.Drawing;

/// <summary>
/// Dialog that writes the active project to a radio or reads a radio into it, as set by SetMode
/// before it is shown; in Write mode the radio ID can advance by one after each successful write.
/// </summary>
public sealed class IdWriterForm : Form {
    private ProjectEditorForm editor;
    private IDataChannel dataChannel;
    private string labelBackup;
    private string labelRestore;
    private BackgroundWorker backgroundWorkerExecute;
    private string passwordCurrent;
    private System.Int32 idCurrent;
    private System.Int32 idNext;
    private string labelStartIDText;
    private IContainer components = null;
    private TableLayoutPanel TableLayoutPanelMain;
    private Label labelPassword;
    private PasswordBox textBoxPassword;
    private Button buttonOK;
    private Button buttonCancel;
    private ProgressBar progressBarCopy;
    private Label labelStartID;
    private CheckBox checkBoxIDSerial;
    private Button buttonIDReset;
    private GroupBox groupBoxIDSerial;
    private TableLayoutPanel tableLayoutPanelIDSerial;
    private WriteMode writeMode;

    public IdWriterForm()
        : base() {
        InitializeComponent();
    }

    public WriteMode GetMode() {
        return this.writeMode;
    }

    public void SetMode(WriteMode mode) {
        this.writeMode = mode;
    }

    private void FormCopyMemory_Load(object sender, System.EventArgs e) {
        // SetResource must run before SetEditor: SetEditor calls SetID, which builds the start ID
        // label from labelStartIDText that SetResource fills.
        this.SetReloadFont();
        this.SetResource();
        this.SetEditor();
        // The worker exists only after Load; buttonOK_Click checks for null before using it.
        this.backgroundWorkerExecute = new System.ComponentModel.BackgroundWorker();
        this.backgroundWorkerExecute.WorkerReportsProgress = true;
        this.backgroundWorkerExecute.DoWork += new System.ComponentModel.DoWorkEventHandler(this.DoWorkerExecute);
        this.backgroundWorkerExecute.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.CompleteWorkerExecute);
    }
    private void SetReloadFont() {
        // Any failure loading or applying the default font leaves the form's current font.
        try {
            System.Drawing.Font font = ControlHelper.LoadDefaultFont();
            if (font == this.Font) {
                return;
            }
            ControlHelper.ChangeFont(this.Controls);
        }
        catch {
        }
    }
    private void FormCopyMemory_FormClosing(object sender, FormClosingEventArgs e) {
        // Closing is refused, with a beep, while a read or write is running.
        if (this.backgroundWorkerExecute != null && this.backgroundWorkerExecute.IsBusy == true) {
            System.Console.Beep();
            e.Cancel = true;
            return;
        }
        Pelratix.App.Properties.Settings.Default.IDIncrement = this.checkBoxIDSerial.Checked;
        Pelratix.App.Properties.Settings.Default.Save();
        if (this.GetMode() == WriteMode.Write) {
            // SetID writes each next ID into the project; putting idCurrent back leaves the
            // project with the ID it had when the dialog opened. Skipped when that ID is 0.
            if (this.idCurrent != 0) {
                this.editor.GetProject().GetData().GetGeneralSettings().RadioId(this.idCurrent);
            }
        }
    }

    private void SetResource() {
        // Off the UI thread the call is marshalled; without a window handle nothing is set.
        if (this.InvokeRequired) {
            global::System.Windows.Forms.MethodInvoker method = new global::System.Windows.Forms.MethodInvoker(this.SetResource);
            this.Invoke(method);
        }
        else if (this.IsHandleCreated) {
            this.SuspendLayout();
            switch(this.GetMode()) {
            case WriteMode.Write:
                this.Text = LocalizedStrings.FindTextByCode(4864);
                this.groupBoxIDSerial.Visible = true;
                this.groupBoxIDSerial.Text = LocalizedStrings.FindTextByCode(4869);
                this.checkBoxIDSerial.Text = LocalizedStrings.FindTextByCode(4870);
                this.labelStartIDText = LocalizedStrings.FindTextByCode(4871);
                this.buttonIDReset.Text = LocalizedStrings.FindTextByCode(4872);
                break;
            case WriteMode.Read:
                this.Text = LocalizedStrings.FindTextByCode(4865);
                this.groupBoxIDSerial.Visible = false;
                break;
            default:
                // Any other mode closes the dialog; the shared labels below are still set.
                this.Close();
                break;
            }
            this.labelPassword.Text = LocalizedStrings.FindTextByCode(4866);
            this.labelBackup = LocalizedStrings.FindTextByCode(4867);
            this.labelRestore = LocalizedStrings.FindTextByCode(4868);
            this.buttonOK.Text = LocalizedStrings.FindTextByCode(5120);
            this.buttonCancel.Text = LocalizedStrings.FindTextByCode(5121);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }

    private void SetEditor() {
        // The dialog needs a MainForm owner with an active ProjectEditorForm; otherwise it closes,
        // and only the missing editor is reported.
        MainForm mainForm = this.Owner as MainForm;
        if (mainForm == null) {
            this.Close();
        }
        else {
            ProjectEditorForm editorForm = mainForm.ActiveMdiChild as ProjectEditorForm;
            if (editorForm == null) {
                MessageHelper.ShowWarning(this, LocalizedStrings.FindTextByCode(5648));
                this.Close();
                return;
            }
            this.editor = editorForm;
            this.checkBoxIDSerial.Checked = Pelratix.App.Properties.Settings.Default.IDIncrement;
            if (this.GetMode() == WriteMode.Write) {
                this.editor.GetProject().GetData().CommitChanges();
                this.idCurrent = this.editor.GetProject().GetData().GetGeneralSettings().RadioId();
                this.SetID(this.idCurrent);
                this.checkBoxIDSerial.Enabled = true;
                this.ValidateIDReset();
            }
            this.textBoxPassword.Text = string.Empty;
        }
    }

    private void buttonOK_Click(object sender, System.EventArgs e) {
        if (this.buttonOK.Enabled == false) {
            return;
        }
        if (ConnectionValidator.HasSerialPort() == false) {
            MessageHelper.ShowWarning(this, LocalizedStrings.FindTextByCode(5662));
            this.buttonCancel.Enabled = true; this.buttonOK.Enabled = true;
            return;
        }
        if (RadioProgrammer.IsPortConfigured() == false) {
            MessageHelper.ShowWarning(this, LocalizedStrings.FindTextByCode(5659));
            this.buttonCancel.Enabled = true; this.buttonOK.Enabled = true;
            return;
        }
        if (this.backgroundWorkerExecute == null) {
            MessageHelper.ShowWarning(this, LocalizedStrings.FindTextByCode(5657));
            this.buttonCancel.Enabled = true; this.buttonOK.Enabled = true;
            return;
        }
        if (this.backgroundWorkerExecute.IsBusy == true) {
            MessageHelper.ShowWarning(this, LocalizedStrings.FindTextByCode(5657));
            this.buttonCancel.Enabled = true; this.buttonOK.Enabled = true;
            return;
        }
        Log.StartJob();
        Log.WriteTime();
        this.Cursor = Cursors.WaitCursor;
        this.textBoxPassword.Enabled = false;
        this.buttonCancel.Enabled = false; this.buttonOK.Enabled = false;
        this.progressBarCopy.Style = ProgressBarStyle.Marquee;
        // The password is copied here on the UI thread; the worker reads this copy, never the text
        // box.
        this.passwordCurrent = this.textBoxPassword.Text;
        this.backgroundWorkerExecute.RunWorkerAsync();
    }

    private void buttonCancel_Click(object sender, System.EventArgs e) {
        this.Close();
    }

    private void DoWorkerExecute(object sender, System.ComponentModel.DoWorkEventArgs e) {
        // Failure is the default, so every early return or caught exception reports false to
        // CompleteWorkerExecute, which casts the result to bool.
        e.Result = false;
        try {
            if (RadioProgrammer.OpenPort(out this.dataChannel) == false) {
                MessageHelper.ShowWarning(this, LocalizedStrings.FindTextByCode(5659));
                return;
            }
            if (ConnectionValidator.IsOpen(this, this.dataChannel)) {
                RadioProgrammer.SetEncryptionKey(this.passwordCurrent);
                // Write mode opens with TryIdentify, Read mode with TryHandshake; any other mode
                // takes the warning branch.
                if ((this.GetMode() == WriteMode.Write && RadioProgrammer.TryIdentify(this.dataChannel))
                    || (this.GetMode() == WriteMode.Read && RadioProgrammer.TryHandshake(this.dataChannel))) {
                    ArchiveEntryRecord recordRead = RadioProgrammer.ReadProgrammingData(this.dataChannel);
                    if (recordRead == null) {
                        MessageHelper.ShowWarning(this, LocalizedStrings.FindTextByCode(5638));
                    }
                    else if (recordRead.GetModel().ModelCode == this.editor.GetProject().GetData().GetDeviceInfo().GetModel().ModelCode) {
                        if (this.GetMode() == WriteMode.Write) {
                            e.Result = this.WriteRecord(recordRead);
                        }
                        else {
                            e.Result = this.ReadRecord(recordRead);
                        }
                    }
                    else {
                        RadioProgrammer.SendNak(this.dataChannel);
                        MessageHelper.ShowWarning(this, LocalizedStrings.FindTextByCode(5668));
                    }
                }
                else {
                    MessageHelper.ShowWarning(this, LocalizedStrings.FindTextByCode(5637));
                }
            }
        }
        catch {
            MessageHelper.ShowWarning(this, LocalizedStrings.FindTextByCode(5673), LocalizedStrings.FindTextByCode(5674));
        }
        finally {
            // Runs on every path, including exceptions, so the channel is closed after each
            // attempt.
            if (this.dataChannel != null) {
                this.dataChannel.Close();
            }
        }
    }

    private bool WriteRecord(ArchiveEntryRecord recordRead) {
        try {
            // Writing needs the project's version to equal the radio's exactly; otherwise a NAK is
            // sent and nothing is written.
            if (this.editor.GetProject().GetData().GetDeviceInfo().GetVersion().Equals(recordRead.GetVersion())) {
                if (RadioProgrammer.WriteRadioConfig(this, this.editor.GetProject(), recordRead, this.dataChannel)) {
                    return true;
                }
                MessageHelper.ShowWarning(this, LocalizedStrings.FindTextByCode(5633));
            }
            else {
                RadioProgrammer.SendNak(this.dataChannel);
                MessageHelper.ShowWarning(this, LocalizedStrings.FindTextByCode(5665));
            }
        }
        catch {
            MessageHelper.ShowWarning(this, LocalizedStrings.FindTextByCode(5673), LocalizedStrings.FindTextByCode(5675));
        }
        return false;
    }

    private bool ReadRecord(ArchiveEntryRecord recordRead) {
        try {
            // Reading accepts a different version if the model has an entry for it; the project
            // switches to the radio's version before the image is built for it.
            if (!this.editor.GetProject().GetData().GetDeviceInfo().GetVersion().Equals(recordRead.GetVersion())) {
                if (this.editor.GetProject().GetData().GetDeviceInfo().GetModel().HasEntry(recordRead.GetVersion().GetFirst(), recordRead.GetVersion().GetSecond())) {
                    this.editor.GetProject().GetData().GetDeviceInfo().SetVersion(recordRead.GetVersion());
                }
                else {
                    RadioProgrammer.SendNak(this.dataChannel);
                    MessageHelper.ShowWarning(this, LocalizedStrings.FindTextByCode(5665));
                    return false;
                }
            }
            DeviceConfig deviceConfig = this.editor.GetProject().GetData().CreateImage(recordRead.GetVersion());
            deviceConfig.GetGeneralSettings().SetPassword(this.passwordCurrent);
            deviceConfig.GetDeviceInfo().SetFirmwareVersion(recordRead.GetFirmwareVersion());
            string identity;
            // The identity must be read before the rest of the radio; failing that, nothing more
            // is read and false is returned.
            if (RadioProgrammer.TryReadIdentity(this.dataChannel, out identity)) {
                deviceConfig.GetDeviceInfo().SetValue(identity);
                return RadioProgrammer.TryReadRadio(this, this.editor.GetProject(), deviceConfig, this.dataChannel);
            }
            MessageHelper.ShowWarning(this, LocalizedStrings.FindTextByCode(5667));
        }
        catch {
            MessageHelper.ShowWarning(this, LocalizedStrings.FindTextByCode(5673), LocalizedStrings.FindTextByCode(5676));
        }
        return false;
    }

    private void CompleteWorkerExecute(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) {
        this.textBoxPassword.Enabled = true;
        this.buttonCancel.Enabled = true; this.buttonOK.Enabled = true;
        this.Cursor = Cursors.Default;
        this.progressBarCopy.Style = ProgressBarStyle.Blocks;
        // The ID advances only after a successful write.
        if (this.GetMode() == WriteMode.Write && (bool) e.Result) {
            this.IDIncrement();
        }
    }

    private void checkBoxIDSerial_CheckedChanged(object sender, System.EventArgs e) {
        this.ValidateIDReset();
    }
    private void ValidateIDReset() {
        this.buttonIDReset.Enabled = this.checkBoxIDSerial.Checked;
        this.labelStartID.Enabled = this.checkBoxIDSerial.Checked;
    }

    private void buttonIDReset_Click(object sender, System.EventArgs e) {
        // Returns to the ID the project had when the dialog opened.
        this.SetID(idCurrent);
    }
    private void SetID(System.Int32 idApplied) {
        this.idNext = idApplied;
        this.labelStartID.Text = this.labelStartIDText + this.idNext.ToString();
        this.editor.GetProject().GetData().GetGeneralSettings().RadioId(this.idNext);
    }
    private void IDIncrement() {
        if (this.checkBoxIDSerial.Checked == false) {
            return;
        }
        System.Int32 idApplied = this.idNext + 1;
        // IDs run from 1 to 16776415: e.g. 41 becomes 42, and 16776415 wraps to 1, never 0.
        if (idApplied > 16776415) {
            idApplied = 1;
        }
        this.SetID(idApplied);
    }

    protected override void Dispose(bool disposing) {
        if (disposing && (this.components != null)) {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }


    private void InitializeComponent() {
        this.TableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
        this.progressBarCopy = new System.Windows.Forms.ProgressBar();
        this.textBoxPassword = new Pelratix.Windows.Forms.PasswordBox();
        this.labelPassword = new System.Windows.Forms.Label();
        this.groupBoxIDSerial = new System.Windows.Forms.GroupBox();
        this.tableLayoutPanelIDSerial = new System.Windows.Forms.TableLayoutPanel();
        this.buttonIDReset = new System.Windows.Forms.Button();
        this.labelStartID = new System.Windows.Forms.Label();
        this.checkBoxIDSerial = new System.Windows.Forms.CheckBox();
        this.buttonOK = new System.Windows.Forms.Button();
        this.buttonCancel = new System.Windows.Forms.Button();
        this.TableLayoutPanelMain.SuspendLayout();
        this.groupBoxIDSerial.SuspendLayout();
        this.tableLayoutPanelIDSerial.SuspendLayout();
        this.SuspendLayout();
        // 
        // TableLayoutPanelMain
        // 
        this.TableLayoutPanelMain.AutoSize = true;
        this.TableLayoutPanelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.TableLayoutPanelMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
        this.TableLayoutPanelMain.ColumnCount = 5;
        this.TableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.TableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.TableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.TableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.TableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.TableLayoutPanelMain.Controls.Add(this.progressBarCopy, 0, 3);
        this.TableLayoutPanelMain.Controls.Add(this.textBoxPassword, 3, 1);
        this.TableLayoutPanelMain.Controls.Add(this.labelPassword, 2, 1);
        this.TableLayoutPanelMain.Controls.Add(this.groupBoxIDSerial, 1, 2);
        this.TableLayoutPanelMain.Controls.Add(this.buttonOK, 2, 2);
        this.TableLayoutPanelMain.Controls.Add(this.buttonCancel, 3, 2);
        this.TableLayoutPanelMain.Location = new System.Drawing.Point(2, 1);
        this.TableLayoutPanelMain.Name = "TableLayoutPanelMain";
        this.TableLayoutPanelMain.RowCount = 4;
        this.TableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.TableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.TableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.TableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.TableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.TableLayoutPanelMain.Size = new System.Drawing.Size(506, 150);
        this.TableLayoutPanelMain.TabIndex = 0;
        // 
        // progressBarCopy
        // 
        this.TableLayoutPanelMain.SetColumnSpan(this.progressBarCopy, 5);
        this.progressBarCopy.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.progressBarCopy.Location = new System.Drawing.Point(3, 124);
        this.progressBarCopy.Name = "progressBarCopy";
        this.progressBarCopy.Size = new System.Drawing.Size(500, 23);
        this.progressBarCopy.TabIndex = 1;
        // 
        // textBoxPassword
        // 
        this.textBoxPassword.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.textBoxPassword.Location = new System.Drawing.Point(383, 23);
        this.textBoxPassword.MaxLength = 8;
        this.textBoxPassword.Name = "textBoxPassword";
        this.textBoxPassword.PasswordFixedLength = false;
        this.textBoxPassword.PasswordType = Pelratix.Windows.Forms.PasswordTypes.Password;
        this.textBoxPassword.ShortcutsEnabled = false;
        this.textBoxPassword.Size = new System.Drawing.Size(100, 21);
        this.textBoxPassword.TabIndex = 0;
        this.textBoxPassword.UseSystemPasswordChar = true;
        // 
        // labelPassword
        // 
        this.labelPassword.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.labelPassword.AutoSize = true;
        this.labelPassword.Location = new System.Drawing.Point(318, 27);
        this.labelPassword.Name = "labelPassword";
        this.labelPassword.Size = new System.Drawing.Size(59, 12);
        this.labelPassword.TabIndex = 0;
        this.labelPassword.Text = "暗証番号：";
        // 
        // groupBoxIDSerial
        // 
        this.groupBoxIDSerial.AutoSize = true;
        this.groupBoxIDSerial.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.groupBoxIDSerial.Controls.Add(this.tableLayoutPanelIDSerial);
        this.groupBoxIDSerial.Location = new System.Drawing.Point(23, 50);
        this.groupBoxIDSerial.Name = "groupBoxIDSerial";
        this.groupBoxIDSerial.Size = new System.Drawing.Size(212, 68);
        this.groupBoxIDSerial.TabIndex = 23;
        this.groupBoxIDSerial.TabStop = false;
        this.groupBoxIDSerial.Text = "個体識別番号";
        // 
        // tableLayoutPanelIDSerial
        // 
        this.tableLayoutPanelIDSerial.AutoSize = true;
        this.tableLayoutPanelIDSerial.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.tableLayoutPanelIDSerial.ColumnCount = 3;
        this.tableLayoutPanelIDSerial.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanelIDSerial.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanelIDSerial.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanelIDSerial.Controls.Add(this.buttonIDReset, 2, 0);
        this.tableLayoutPanelIDSerial.Controls.Add(this.labelStartID, 1, 0);
        this.tableLayoutPanelIDSerial.Controls.Add(this.checkBoxIDSerial, 0, 0);
        this.tableLayoutPanelIDSerial.Location = new System.Drawing.Point(6, 20);
        this.tableLayoutPanelIDSerial.Name = "tableLayoutPanelIDSerial";
        this.tableLayoutPanelIDSerial.RowCount = 1;
        this.tableLayoutPanelIDSerial.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanelIDSerial.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
        this.tableLayoutPanelIDSerial.Size = new System.Drawing.Size(200, 28);
        this.tableLayoutPanelIDSerial.TabIndex = 0;
        // 
        // buttonIDReset
        // 
        this.buttonIDReset.AutoSize = true;
        this.buttonIDReset.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.buttonIDReset.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F);
        this.buttonIDReset.Location = new System.Drawing.Point(158, 3);
        this.buttonIDReset.Name = "buttonIDReset";
        this.buttonIDReset.Size = new System.Drawing.Size(39, 22);
        this.buttonIDReset.TabIndex = 20;
        this.buttonIDReset.Text = "戻す";
        this.buttonIDReset.UseVisualStyleBackColor = true;
        this.buttonIDReset.Click += new System.EventHandler(this.buttonIDReset_Click);
        // 
        // labelStartID
        // 
        this.labelStartID.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.labelStartID.AutoSize = true;
        this.labelStartID.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F);
        this.labelStartID.Location = new System.Drawing.Point(57, 8);
        this.labelStartID.Name = "labelStartID";
        this.labelStartID.Size = new System.Drawing.Size(95, 12);
        this.labelStartID.TabIndex = 21;
        this.labelStartID.Text = "初期　ID ： 　";
        // 
        // checkBoxIDSerial
        // 
        this.checkBoxIDSerial.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.checkBoxIDSerial.AutoSize = true;
        this.checkBoxIDSerial.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F);
        this.checkBoxIDSerial.Location = new System.Drawing.Point(3, 6);
        this.checkBoxIDSerial.Name = "checkBoxIDSerial";
        this.checkBoxIDSerial.Size = new System.Drawing.Size(48, 16);
        this.checkBoxIDSerial.TabIndex = 22;
        this.checkBoxIDSerial.Text = "+1 進める";
        this.checkBoxIDSerial.UseVisualStyleBackColor = true;
        this.checkBoxIDSerial.CheckedChanged += new System.EventHandler(this.checkBoxIDSerial_CheckedChanged);
        // 
        // buttonOK
        // 
        this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.buttonOK.Location = new System.Drawing.Point(302, 72);
        this.buttonOK.Name = "buttonOK";
        this.buttonOK.Size = new System.Drawing.Size(75, 23);
        this.buttonOK.TabIndex = 1;
        this.buttonOK.Text = "OK";
        this.buttonOK.UseVisualStyleBackColor = true;
        this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
        // 
        // buttonCancel
        // 
        this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.buttonCancel.Location = new System.Drawing.Point(408, 72);
        this.buttonCancel.Name = "buttonCancel";
        this.buttonCancel.Size = new System.Drawing.Size(75, 23);
        this.buttonCancel.TabIndex = 2;
        this.buttonCancel.Text = "取消";
        this.buttonCancel.UseVisualStyleBackColor = true;
        this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
        // 
        // FormCopyMemory
        // 
        this.AcceptButton = this.buttonOK;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoSize = true;
        this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.CancelButton = this.buttonCancel;
        this.ClientSize = new System.Drawing.Size(519, 155);
        this.Controls.Add(this.TableLayoutPanelMain);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "FormCopyMemory";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "FormCopyMemory";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCopyMemory_FormClosing);
        this.Load += new System.EventHandler(this.FormCopyMemory_Load);
        this.TableLayoutPanelMain.ResumeLayout(false);
        this.TableLayoutPanelMain.PerformLayout();
        this.groupBoxIDSerial.ResumeLayout(false);
        this.groupBoxIDSerial.PerformLayout();
        this.tableLayoutPanelIDSerial.ResumeLayout(false);
        this.tableLayoutPanelIDSerial.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
}
