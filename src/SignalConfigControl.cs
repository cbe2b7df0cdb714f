/*
 * Edits one SignalItem of a Project in a WinForms panel. The constructor keeps the project, reads
 * the digital, analog and mixed settings objects from its repository, and picks the one for the
 * first signal type as m_Settings. The Load handler then fills texts, fixed lists and placeholder
 * entries, and sets which rows are visible. SetSignal copies the signal into the controls with a
 * common pass plus one pass for the type, and SaveSignal writes them back the same way when the
 * control is validated. Changing the type combo box switches m_Settings, redoes visibility and
 * display, and raises SettingsChanged.
 */
#region using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Pelratix.App.BaseClass.Datas;
using Pelratix.App.Properties;
using Pelratix.Windows.Forms;

#endregion

/// <summary>
///     Signal Configuration Panel.
/// </summary>
public sealed class SignalConfigControl : UserControl
{
    #region Constructor

    /// <summary>
    ///     Internal Constructor.
    /// </summary>
    /// <param name="signalType">signal type shown first</param>
    /// <param name="project">current project</param>
    internal SignalConfigControl(SignalTypes signalType, ref Project project)
    {
        // Every list is created before anything else so the show passes can clear and refill them.
        // These lists are the data sources later bound to the combo boxes.
        m_ItemRecords = new List<ItemRecord>();
        m_ChannelOptions = new List<ChannelOption>();
        m_ChannelSettings = new List<ChannelSetting>();
        m_OpenPaths = new List<MdcEntry>();
        m_SecondOpenPaths = new List<MdcEntry>();
        m_ProgramConfigs = new List<ProgramConfig>();
        m_IdNames = new List<IdName>();
        m_UnitTypes = new List<ChoiceItem>();
        // Only the reference is kept. The ref parameter is never assigned here, so the caller's
        // variable stays as it was.
        m_Project = project;
        // The type must be set before the interface choice below, which reads SignalType.
        SetSignalType(signalType);

        // All three settings objects are kept, not just the current one. The digital, analog and
        // mixed visibility, show and save passes query them directly, whatever m_Settings points
        // at.
        m_MixedSettings = project.GetRepository().GetMixedSettings();
        m_DigitalSettings = project.GetRepository().GetDigitalSettings();
        m_AnalogSettings = project.GetRepository().GetAnalogSettings();

        #region Define Interfaces

        // Digital and analog each use their own settings. Any other type, such as the two mixed
        // kinds, falls back to the mixed settings.
        if (SignalType == SignalTypes.Digital)
        {
            m_Settings = m_DigitalSettings;
        }
        else if (SignalType == SignalTypes.Analog)
        {
            m_Settings = m_AnalogSettings;
        }
        else
        {
            m_Settings = m_MixedSettings;
        }

        #endregion

        // Controls are built last because nothing above touches a control. Their texts and
        // visibility are filled later by the Load handler.
        InitializeComponent();
    }

    #endregion

    #region Fields

    /// <summary>
    ///     Signal Configuration Panel Changed.
    /// </summary>
    private event EventHandler<SettingsChangedEventArgs> SettingsChanged;

    /// <summary>
    /// Source of the settings objects, the list tables, the hardware dimensions and the factory for
    /// the empty channel setting.
    /// </summary>
    private Project m_Project;

    /// <summary>
    ///     Current Configuration Interface.
    /// </summary>
    private FieldVisibility m_Settings;

    /// <summary>
    /// Digital flags. UpdateVisibility runs the digital pass for analog signals too, and it hides
    /// these rows through its type check.
    /// </summary>
    private FeatureFlags m_DigitalSettings;
    private AnalogSettings m_AnalogSettings;
    private MixedSettings m_MixedSettings;
    /// <summary>
    /// Signal being edited. It is null until SetSignal runs, and SaveSignal does nothing while it
    /// is null.
    /// </summary>
    private SignalItem m_Signal;
    /// <summary>
    /// Placeholder "none" entries created in LocalizeTexts. Each heads its bound list so that an
    /// unset id still has an item to select. The save passes write these same ids when no integer
    /// value is selected.
    /// </summary>
    private ItemRecord m_EmptyItemRecord;
    private ChannelOption m_EmptyChannelOption;
    private ChannelSetting m_EmptyChannelSetting;
    private MdcEntry m_EmptyMdcEntry;
    private ProgramConfig m_EmptyProgramConfig;
    /// <summary>
    /// Backing lists for the bound combo boxes. Each show pass clears and refills the same
    /// instance, so repository changes appear on every display.
    /// </summary>
    private List<ItemRecord> m_ItemRecords;
    private List<ChannelOption> m_ChannelOptions;
    private List<ChannelSetting> m_ChannelSettings;
    /// <summary>
    /// The two open path lists hold the same entries but are separate instances. The BindingContext
    /// keys its currency managers by data source, so a shared list would force both combo boxes to
    /// select the same entry.
    /// </summary>
    private List<MdcEntry> m_OpenPaths;
    private List<MdcEntry> m_SecondOpenPaths;
    private List<ProgramConfig> m_ProgramConfigs;
    private List<IdName> m_IdNames;
    /// <summary>
    /// Last accepted thresholds. Validation and calibration update them, and the save pass writes
    /// them from here rather than from the text boxes.
    /// </summary>
    private decimal m_LowThreshold;
    private decimal m_HighThreshold;
    /// <summary>
    /// Items of the unit type list. LoadUnitTypes rebuilds it so that value 0 or value 1 can be
    /// left out.
    /// </summary>
    private List<ChoiceItem> m_UnitTypes;
    /// <summary>
    /// Result of the last high unit check. UpdateNovlt uses it to restore the supply box when NOVLT
    /// is cleared.
    /// </summary>
    private bool m_HighVoltageEnabled;

    /// <summary>
    ///     Components Container.
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Layout and input controls created in InitializeComponent. The show and save passes define
    /// what each one holds.
    /// </summary>
    private TableLayoutPanel mainlayout;
    private Label labelgeneral;
    private Label label3;
    private Label label4;
    private Label label5;
    private Label label13;
    private Label label15;
    private Button button1;
    private Label label16;
    private Label label38;
    private Label label23;
    private Label label21;
    private Label label20;
    private Label label18;
    private Label label19;
    private Label label37;
    private Label label31;
    private Label label32;
    private Label label35;
    private ComboBox comboBox2;
    private ComboBox comboBox20;
    private CheckBox checkBox9;
    private CheckBox checkBox8;
    private CheckBox checkBox7;
    private ComboBox comboBox4;
    private ComboBox comboBox30;
    private ComboBox comboBox21;
    private ComboBox comboBox7;
    private ComboBox comboBox35;
    private ComboBox comboBox1;
    private ComboBox comboBox3;
    private CheckBox checkBox1;
    private CheckBox checkBox14;
    private CheckBox checkBox3;
    private Label label25;
    private TextBox textBox4;
    private TextBox textBox3;
    private ExNumericUpDown numericUpDown1;
    private ExNumericUpDown numericUpDown3;
    private ExNumericUpDown numericUpDown5;
    private Label label6;
    private ComboBox comboBox5;
    private TextBox textBox5;
    private CheckBox checkBox15;
    private CheckBox checkBox16;
    private Label label14;
    private Label label17;
    private ComboBox comboBox25;
    private ComboBox comboBox29;
    private Label label26;
    private ComboBox comboBox22;
    private Label label24;
    private ComboBox comboBox16;
    private Label label29;
    private ComboBox comboBox34;
    private Label label22;
    private ComboBox comboBox10;
    private Label label33;
    private ComboBox comboBox11;
    private CheckBox checkBox18;
    private Label label34;
    private CheckBox checkBox20;
    private ComboBox comboBox18;
    private CheckBox checkBox22;
    private CheckBox checkBox19;
    private ExNumericUpDown numericUpDown2;
    private CheckBox checkBox23;
    private CheckBox checkBox2;
    private Label label36;
    private ComboBox comboBox32;
    private Label label30;
    private Label label7;
    private ComboBox comboBox9;
    private ComboBox comboBox28;
    private Label signalName;
    private ComboBox comboBox13;
    private Label label10;
    private Label label12;
    private ComboBox comboBox14;
    private ComboBox comboBox6;

    /// <summary>
    /// Current type. Only SetSignalType changes it, called from the constructor and from the type
    /// combo box handler.
    /// </summary>
    private SignalTypes m_SignalType;

    #endregion

    #region Properties

    /// <summary>
    ///     Decimal format of the threshold and offset values.
    /// </summary>
    private static string NumberFormat
    {
        // Format used for every threshold and offset text. It is used both for display and for the
        // text that button1_Click passes to NormalizeThreshold.
        get { return StringDecoder.GetString(1914257577); }
    }

    private SignalTypes SignalType
    {
        get { return m_SignalType; }
    }

    #endregion

    #region Method

    /// <summary>
    ///     Registers a handler for configuration changes.
    /// </summary>
    /// <param name="handler">handler to add</param>
    public void AddSettingsChanged(EventHandler<SettingsChangedEventArgs> handler)
    {
        // The event is private, so subscribers go through these two methods. It is raised only by
        // the type combo box handler.
        SettingsChanged += handler;
    }

    /// <summary>
    ///     Removes a handler for configuration changes.
    /// </summary>
    /// <param name="handler">handler to remove</param>
    public void RemoveSettingsChanged(EventHandler<SettingsChangedEventArgs> handler)
    {
        SettingsChanged -= handler;
    }

    /// <summary>
    /// Returns default dimensions when the project, its repository or its hardware is missing, so
    /// clamping always has a range.
    /// </summary>
    private Dimensions GetDimensions()
    {
        if (m_Project == null || m_Project.GetRepository() == null ||
            m_Project.GetRepository().GetHardware() == null)
            return Dimensions.CreateDefault();
        return m_Project.GetRepository().GetHardware().GetDimensions();
    }

    /// <summary>
    /// Returns the edited signal. It carries the screen values only after SaveSignal has run, apart
    /// from fields that handlers write directly, such as the type.
    /// </summary>
    internal SignalItem GetSignal()
    {
        return m_Signal;
    }

    /// <summary>
    /// Stores the signal and fills the controls at once. ShowSignal skips the fill while the handle
    /// does not exist yet.
    /// </summary>
    internal void SetSignal(SignalItem signal)
    {
        m_Signal = signal;
        ShowSignal();
    }

    private void SetSignalType(SignalTypes signalType)
    {
        m_SignalType = signalType;
    }

    /// <summary>
    /// Binds a list and selects the item whose value member equals selectedValue. A plain List
    /// raises no change notifications, so the currency manager refresh is what makes a rebound list
    /// show its new items. When nothing matches, SelectedValue stays null and index 0 is chosen. In
    /// the bound lists of this panel, index 0 is the placeholder or the first fixed entry.
    /// </summary>
    private static void BindComboBox(ComboBox comboBox, object dataSource, object selectedValue)
    {
        comboBox.DataSource = dataSource;
        ((CurrencyManager)comboBox.BindingContext[comboBox.DataSource]).Refresh();
        comboBox.SelectedValue = selectedValue;
        if (comboBox.SelectedValue == null && comboBox.Items.Count > 0)
            comboBox.SelectedIndex = 0;
    }

    /// <summary>
    /// Sets localized texts, appends fixed list items and creates the placeholders. It marshals to
    /// the UI thread when needed and returns before the handle exists. Items are appended, not
    /// replaced, and the only caller is the Load handler.
    /// </summary>
    private void LocalizeTexts()
    {
        if (InvokeRequired)
        {
            Invoke(new MethodInvoker(LocalizeTexts));
            return;
        }

        if (!IsHandleCreated)
            return;

        // Layout is suspended while the many texts change and is resumed at the end, so the table
        // lays out once.
        mainlayout.SuspendLayout();
        SuspendLayout();
        label25.Text = LocalizedStrings.FindTextByCode(3598);
        button1.Text = LocalizedStrings.FindTextByCode(3599);
        signalName.Text = LocalizedStrings.FindTextByCode(3663);
        label6.Text = LocalizedStrings.FindTextByCode(3618);
        label3.Text = LocalizedStrings.FindTextByCode(3584);
        checkBox3.Text = LocalizedStrings.FindTextByCode(3585);
        label4.Text = LocalizedStrings.FindTextByCode(3587);
        label5.Text = LocalizedStrings.FindTextByCode(3588);
        label17.Text = LocalizedStrings.FindTextByCode(3635);
        label14.Text = LocalizedStrings.FindTextByCode(3638);
        checkBox16.Text = LocalizedStrings.FindTextByCode(3632);
        checkBox15.Text = LocalizedStrings.FindTextByCode(3633);
        checkBox1.Text = LocalizedStrings.FindTextByCode(3589);
        checkBox14.Text = LocalizedStrings.FindTextByCode(3590);
        checkBox20.Text = LocalizedStrings.FindTextByCode(3651);
        checkBox19.Text = LocalizedStrings.FindTextByCode(3642);
        checkBox22.Text = LocalizedStrings.FindTextByCode(3643);
        checkBox2.Text = LocalizedStrings.FindTextByCode(3625);
        label36.Text = LocalizedStrings.FindTextByCode(3626);
        comboBox32.Items.Add(LocalizedStrings.FindTextByCode(3627));
        comboBox32.Items.Add(LocalizedStrings.FindTextByCode(3628));
        label30.Text = LocalizedStrings.FindTextByCode(3657);
        comboBox9.Items.Add(LocalizedStrings.FindTextByCode(3659));
        comboBox9.Items.Add(LocalizedStrings.FindTextByCode(3658));
        label7.Text = LocalizedStrings.FindTextByCode(3660);
        comboBox28.Items.Add(LocalizedStrings.FindTextByCode(3659));
        comboBox28.Items.Add(LocalizedStrings.FindTextByCode(3661));
        comboBox28.Items.Add(LocalizedStrings.FindTextByCode(3656));
        label13.Text = LocalizedStrings.FindTextByCode(3591);
        label16.Text = LocalizedStrings.FindTextByCode(3592);
        label26.Text = LocalizedStrings.FindTextByCode(3640);
        label24.Text = LocalizedStrings.FindTextByCode(3645);
        label23.Text = LocalizedStrings.FindTextByCode(3593);
        label21.Text = LocalizedStrings.FindTextByCode(3594);
        label33.Text = LocalizedStrings.FindTextByCode(3646);
        checkBox9.Text = LocalizedStrings.FindTextByCode(3595);
        checkBox8.Text = LocalizedStrings.FindTextByCode(3596);
        checkBox7.Text = LocalizedStrings.FindTextByCode(3597);
        checkBox18.Text = LocalizedStrings.FindTextByCode(3650);
        label15.Text = LocalizedStrings.FindTextByCode(3600);
        label38.Text = LocalizedStrings.FindTextByCode(3601);
        label29.Text = LocalizedStrings.FindTextByCode(3641);
        label22.Text = LocalizedStrings.FindTextByCode(3645);
        label20.Text = LocalizedStrings.FindTextByCode(3602);
        label18.Text = LocalizedStrings.FindTextByCode(3603);
        label19.Text = LocalizedStrings.FindTextByCode(3604);
        label37.Text = LocalizedStrings.FindTextByCode(3605);
        label31.Text = LocalizedStrings.FindTextByCode(3606);
        label32.Text = LocalizedStrings.FindTextByCode(3607);
        label35.Text = LocalizedStrings.FindTextByCode(3608);
        label34.Text = LocalizedStrings.FindTextByCode(3634);
        checkBox23.Text = LocalizedStrings.FindTextByCode(3652);

        // One none text and one pair of display and value member names are shared by every
        // placeholder and bound combo box, so all lists read the same properties.
        string noneText = LocalizedStrings.FindTextByCode(3609);
        string displayMember = StringDecoder.GetString(1914265475);
        string valueMember = StringDecoder.GetString(1914265526);

        // Four signal type entries. Their indexes are cast straight to SignalTypes on save and in
        // the type handler, so the order must follow the enum.
        comboBox13.Items.AddRange(new object[]
        {
            LocalizedStrings.FindTextByCode(1322),
            LocalizedStrings.FindTextByCode(1323),
            LocalizedStrings.FindTextByCode(1324),
            LocalizedStrings.FindTextByCode(1325)
        });
        comboBox5.Items.AddRange(new object[]
        {
            LocalizedStrings.FindTextByCode(3619),
            LocalizedStrings.FindTextByCode(3620)
        });

        // Item record placeholder. Its id is the same value SaveCommonValues writes when nothing
        // integer is selected.
        m_EmptyItemRecord = new ItemRecord();
        m_EmptyItemRecord.ID = ItemRecord.GetNameLimit();
        m_EmptyItemRecord.Name = noneText;
        comboBox1.DisplayMember = displayMember;
        comboBox1.ValueMember = valueMember;

        // The sub type list depends on the analog settings alone. It holds the digits 0 to 9 when
        // ShowSubType is set, and otherwise two localized entries when only ShowSubTypeList is
        // set. The index is stored, so in the first case index 3 is the digit '3'.
        if (m_AnalogSettings.ShowSubTypeList() || m_AnalogSettings.ShowSubType())
        {
            object[] subTypes;
            if (m_AnalogSettings.ShowSubType())
                subTypes = new object[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };
            else
                subTypes = new object[]
                {
                    LocalizedStrings.FindTextByCode(3636),
                    LocalizedStrings.FindTextByCode(3637)
                };
            comboBox29.Items.AddRange(subTypes);
        }

        comboBox25.Items.AddRange(new object[]
        {
            LocalizedStrings.FindTextByCode(3609),
            LocalizedStrings.FindTextByCode(3639)
        });

        // One placeholder instance heads both open path lists. The lists themselves stay separate.
        m_EmptyMdcEntry = new MdcEntry();
        m_EmptyMdcEntry.ID = MdcEntry.GetNoneId();
        m_EmptyMdcEntry.Name = noneText;
        comboBox16.DisplayMember = displayMember;
        comboBox16.ValueMember = valueMember;
        comboBox10.DisplayMember = displayMember;
        comboBox10.ValueMember = valueMember;

        // The same three entries fill the power type and close path lists. The signal stores the
        // selected index.
        object[] paths =
        {
            LocalizedStrings.FindTextByCode(3610),
            LocalizedStrings.FindTextByCode(3611),
            LocalizedStrings.FindTextByCode(3612)
        };
        comboBox2.Items.AddRange(paths);
        comboBox4.Items.AddRange(paths);

        m_EmptyChannelOption = new ChannelOption();
        m_EmptyChannelOption.ID = ChannelOption.GetNoneId();
        m_EmptyChannelOption.Name = noneText;
        comboBox20.DisplayMember = displayMember;
        comboBox20.ValueMember = valueMember;

        comboBox11.Items.AddRange(new object[]
        {
            LocalizedStrings.FindTextByCode(3647),
            LocalizedStrings.FindTextByCode(3648),
            LocalizedStrings.FindTextByCode(3649)
        });

        // The channel placeholder comes from the channel table's factory rather than a
        // constructor, and then gets the default id and the none text.
        m_EmptyChannelSetting = m_Project.GetRepository().GetChannelTable()
            .CreateSignal(SignalTypes.Digital, CallTypes.None);
        m_EmptyChannelSetting.ID = ChannelSetting.GetDefaultId();
        m_EmptyChannelSetting.Name = noneText;
        comboBox30.DisplayMember = displayMember;
        comboBox30.ValueMember = valueMember;

        // Program config placeholder. Its id matches the fallback written by both save passes.
        m_EmptyProgramConfig = new ProgramConfig();
        m_EmptyProgramConfig.ID = ProgramConfig.MaxByte();
        m_EmptyProgramConfig.Name = noneText;
        comboBox21.DisplayMember = displayMember;
        comboBox21.ValueMember = valueMember;

        comboBox7.Items.AddRange(new object[]
        {
            LocalizedStrings.FindTextByCode(3613),
            LocalizedStrings.FindTextByCode(3614)
        });
        // The fail safe list gets no placeholder here. The show passes put two fixed entries at
        // its head.
        comboBox18.DisplayMember = displayMember;
        comboBox18.ValueMember = valueMember;

        label10.Text = LocalizedStrings.FindTextByCode(3664);
        // The low voltage and high supply lists differ only in their first entry. Each stores its
        // selected index.
        comboBox14.Items.AddRange(new object[]
        {
            LocalizedStrings.FindTextByCode(3666),
            LocalizedStrings.FindTextByCode(3668),
            LocalizedStrings.FindTextByCode(3669)
        });
        label12.Text = LocalizedStrings.FindTextByCode(3665);
        comboBox6.Items.AddRange(new object[]
        {
            LocalizedStrings.FindTextByCode(3667),
            LocalizedStrings.FindTextByCode(3668),
            LocalizedStrings.FindTextByCode(3669)
        });

        mainlayout.ResumeLayout(false);
        mainlayout.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }

    /// <summary>
    /// Shows or hides rows for the current type. For analog and digital signals both specific
    /// passes run, and each ANDs its flags with a test of the current type, so the other type's
    /// rows end up hidden. The mixed types use a single pass with no type test.
    /// </summary>
    private void UpdateVisibility()
    {
        mainlayout.SuspendLayout();
        SuspendLayout();
        // The common pass runs first. It sets the percentage maximum and the unit type member
        // names before any later LoadUnitTypes binds.
        UpdateCommonVisibility();
        if (SignalType == SignalTypes.Analog || SignalType == SignalTypes.Digital)
        {
            UpdateAnalogVisibility();
            UpdateDigitalVisibility();
        }
        else
        {
            UpdateMixedVisibility();
        }

        mainlayout.ResumeLayout(false);
        mainlayout.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }

    private void UpdateCommonVisibility()
    {
        // Common rows follow m_Settings, which the constructor and the type handler keep pointed
        // at the current type's settings.
        signalName.Visible = comboBox13.Visible = m_Settings.ShowSignalType();
        label3.Visible = comboBox1.Visible = m_Settings.ShowItemRecord();
        checkBox3.Visible = m_Settings.ShowInvert();
        checkBox15.Visible = m_Settings.ShowSua();
        checkBox14.Visible = m_Settings.ShowNovlt();
        label17.Visible = m_Settings.ShowSubType();
        comboBox29.Visible = m_Settings.ShowSubType();
        checkBox1.Visible = m_Settings.ShowNoLog();
        label16.Visible = textBox4.Visible = m_Settings.ShowLowThreshold();
        label23.Visible = comboBox2.Visible = m_Settings.ShowPowerType();
        label38.Visible = textBox3.Visible = m_Settings.ShowHighThreshold();
        label20.Visible = comboBox4.Visible = m_Settings.ShowClosePath();
        label31.Visible = numericUpDown3.Visible = m_Settings.ShowPercentage();
        label32.Visible = numericUpDown5.Visible = m_Settings.ShowLowSpan();
        // A digital percentage stops at 495 with no maximum text, while other types allow 510 and
        // show a localized text. From the minimum of 15 in steps of 15, both maxima lie on the
        // step, since 495 is 15 times 33 and 510 is 15 times 34.
        if (SignalType == SignalTypes.Digital)
        {
            numericUpDown3.Maximum = 495;
            numericUpDown3.MaximumText = string.Empty;
        }
        else
        {
            numericUpDown3.Maximum = 510;
            numericUpDown3.MaximumText = LocalizedStrings.FindTextByCode(3655);
        }

        // The member names are set on every visibility update, before LoadUnitTypes binds the
        // ChoiceItem list.
        comboBox35.DisplayMember = StringDecoder.GetString(1914257587);
        comboBox35.ValueMember = StringDecoder.GetString(1914257575);
        label37.Visible = comboBox7.Visible = m_Settings.ShowCalType();
    }

    /// <summary>
    /// A row is visible only if the digital settings allow it and the signal is digital. The
    /// non-short-circuit &amp; still calls each settings method for analog signals, but the result
    /// is false.
    /// </summary>
    private void UpdateDigitalVisibility()
    {
        bool isDigital = SignalType == SignalTypes.Digital;
        label4.Visible = numericUpDown1.Visible = m_DigitalSettings.ShowSample() & isDigital;
        label5.Visible = comboBox3.Visible = m_DigitalSettings.ShowDelay() & isDigital;
        checkBox16.Visible = m_DigitalSettings.ShowNovrd() & isDigital;
        checkBox2.Visible = m_DigitalSettings.ShowFullScale() & isDigital;
        label36.Visible = comboBox32.Visible = m_DigitalSettings.ShowSampling() & isDigital;
        label21.Visible = comboBox20.Visible = m_DigitalSettings.ShowCheckType() & isDigital;
        checkBox9.Visible = m_DigitalSettings.ShowPnivEvent() & isDigital;
        checkBox8.Visible = m_DigitalSettings.ShowLoEvent() & isDigital;
        checkBox7.Visible = m_DigitalSettings.ShowHiEvent() & isDigital;
        label18.Visible = comboBox30.Visible = m_DigitalSettings.ShowCloseNoPath() & isDigital;
        label19.Visible = comboBox21.Visible = m_DigitalSettings.ShowOpenNcPath() & isDigital;
        label34.Visible = comboBox18.Visible = m_DigitalSettings.ShowFailSafe() & isDigital;
        checkBox23.Visible = m_DigitalSettings.ShowAccumulate() & isDigital;
        label35.Visible = comboBox35.Visible = m_DigitalSettings.ShowUnitType() & isDigital;
    }

    /// <summary>
    /// Same pattern as the digital pass: every row is hidden unless the signal is analog. The unit,
    /// voltage and supply rows all follow ShowUnits.
    /// </summary>
    private void UpdateAnalogVisibility()
    {
        bool isAnalog = SignalType == SignalTypes.Analog;
        label6.Visible = comboBox5.Visible = m_AnalogSettings.ShowKind() & isAnalog;
        label14.Visible = comboBox25.Visible = m_AnalogSettings.ShowRange() & isAnalog;
        checkBox19.Visible = numericUpDown2.Visible = m_AnalogSettings.ShowScaled() & isAnalog;
        checkBox22.Visible = m_AnalogSettings.ShowLinear() & isAnalog;
        label30.Visible = comboBox9.Visible = m_AnalogSettings.ShowFilter() & isAnalog;
        label7.Visible = comboBox28.Visible = m_AnalogSettings.ShowOutputDisplay() & isAnalog;
        label26.Visible = comboBox22.Visible = m_AnalogSettings.ShowUnits() & isAnalog;
        label24.Visible = comboBox16.Visible = m_AnalogSettings.ShowOpenPath() & isAnalog;
        label33.Visible = comboBox11.Visible = m_AnalogSettings.ShowStartingPoint() & isAnalog;
        checkBox18.Visible = m_AnalogSettings.ShowUnipolar() & isAnalog;
        label10.Visible = comboBox14.Visible = m_AnalogSettings.ShowUnits() & isAnalog;
        label29.Visible = comboBox34.Visible = m_AnalogSettings.ShowUnits() & isAnalog;
        label22.Visible = comboBox10.Visible = m_AnalogSettings.ShowSecondOpenPath() & isAnalog;
        checkBox20.Visible = m_AnalogSettings.ShowTestEnable() & isAnalog;
        label12.Visible = comboBox6.Visible = m_AnalogSettings.ShowUnits() & isAnalog;
        // The unit lists are refilled whenever units are enabled, even when the rows are hidden
        // for a digital signal. An editable style allows custom text when customizing is on;
        // otherwise only listed units can be picked.
        if (m_AnalogSettings.ShowUnits())
        {
            comboBox22.Items.Clear();
            comboBox22.Items.AddRange((object[])m_AnalogSettings.GetUnitConfig().GetItems());
            comboBox34.Items.Clear();
            comboBox34.Items.AddRange((object[])m_AnalogSettings.GetUnitConfig().GetItems());
            if (m_AnalogSettings.GetUnitConfig().CustomizeEnable)
            {
                comboBox22.DropDownStyle = ComboBoxStyle.DropDown;
                comboBox34.DropDownStyle = ComboBoxStyle.DropDown;
            }
            else
            {
                comboBox22.DropDownStyle = ComboBoxStyle.DropDownList;
                comboBox34.DropDownStyle = ComboBoxStyle.DropDownList;
            }
        }
    }

    /// <summary>
    /// Mixed types show every row their settings allow, with no type test, because one mixed signal
    /// carries both digital and analog fields.
    /// </summary>
    private void UpdateMixedVisibility()
    {
        label4.Visible = numericUpDown1.Visible = m_MixedSettings.ShowSample();
        label5.Visible = comboBox3.Visible = m_MixedSettings.ShowDelay();
        checkBox16.Visible = m_MixedSettings.ShowNovrd();
        checkBox2.Visible = m_MixedSettings.ShowFullScale();
        label36.Visible = comboBox32.Visible = m_MixedSettings.ShowSampling();
        label21.Visible = comboBox20.Visible = m_MixedSettings.ShowCheckType();
        checkBox9.Visible = m_MixedSettings.ShowPnivEvent();
        checkBox8.Visible = m_MixedSettings.ShowLoEvent();
        checkBox7.Visible = m_MixedSettings.ShowHiEvent();
        label18.Visible = comboBox30.Visible = m_MixedSettings.ShowCloseNoPath();
        label19.Visible = comboBox21.Visible = m_MixedSettings.ShowOpenNcPath();
        label34.Visible = comboBox18.Visible = m_MixedSettings.ShowFailSafe();
        checkBox23.Visible = m_MixedSettings.ShowAccumulate();
        label35.Visible = comboBox35.Visible = m_MixedSettings.ShowUnitType();
        label6.Visible = comboBox5.Visible = m_MixedSettings.ShowKind();
        label14.Visible = comboBox25.Visible = m_MixedSettings.ShowRange();
        checkBox19.Visible = numericUpDown2.Visible = m_MixedSettings.ShowScaled();
        checkBox22.Visible = m_MixedSettings.ShowLinear();
        label30.Visible = comboBox9.Visible = m_MixedSettings.ShowFilter();
        label7.Visible = comboBox28.Visible = m_MixedSettings.ShowOutputDisplay();
        label26.Visible = comboBox22.Visible = m_MixedSettings.ShowUnits();
        label24.Visible = comboBox16.Visible = m_MixedSettings.ShowOpenPath();
        label33.Visible = comboBox11.Visible = m_MixedSettings.ShowStartingPoint();
        checkBox18.Visible = m_MixedSettings.ShowUnipolar();
        label10.Visible = comboBox14.Visible = m_MixedSettings.ShowUnits();
        label29.Visible = comboBox34.Visible = m_MixedSettings.ShowUnits();
        label22.Visible = comboBox10.Visible = m_MixedSettings.ShowSecondOpenPath();
        checkBox20.Visible = m_MixedSettings.ShowTestEnable();
        label12.Visible = comboBox6.Visible = m_MixedSettings.ShowUnits();
        if (m_MixedSettings.ShowUnits())
        {
            comboBox22.Items.Clear();
            comboBox22.Items.AddRange((object[])m_MixedSettings.GetUnitConfig().GetItems());
            comboBox34.Items.Clear();
            comboBox34.Items.AddRange((object[])m_MixedSettings.GetUnitConfig().GetItems());
            if (m_MixedSettings.GetUnitConfig().CustomizeEnable)
            {
                comboBox22.DropDownStyle = ComboBoxStyle.DropDown;
                comboBox34.DropDownStyle = ComboBoxStyle.DropDown;
            }
            else
            {
                comboBox22.DropDownStyle = ComboBoxStyle.DropDownList;
                comboBox34.DropDownStyle = ComboBoxStyle.DropDownList;
            }
        }
    }

    /// <summary>
    /// Rebuilds the unit type items with the fixed values 0, 1 and 2, then selects selectedValue.
    /// For analog, value 0 is present only when units are enabled. For other types, value 0 has a
    /// different text, and value 1 is dropped when full scale is shown and checked. In that case
    /// the list is 0 and 2, so a stored 1 matches nothing and BindComboBox selects index 0.
    /// </summary>
    private void LoadUnitTypes(int selectedValue)
    {
        m_UnitTypes.Clear();
        if (SignalType == SignalTypes.Analog)
        {
            if (m_AnalogSettings.ShowUnits())
                m_UnitTypes.Add(new ChoiceItem(0, LocalizedStrings.FindTextByCode(3656)));
            m_UnitTypes.Add(new ChoiceItem(1, LocalizedStrings.FindTextByCode(3616)));
            m_UnitTypes.Add(new ChoiceItem(2, LocalizedStrings.FindTextByCode(3617)));
        }
        else
        {
            m_UnitTypes.Add(new ChoiceItem(0, LocalizedStrings.FindTextByCode(3615)));
            if (!m_DigitalSettings.ShowFullScale() || !checkBox2.Checked)
                m_UnitTypes.Add(new ChoiceItem(1, LocalizedStrings.FindTextByCode(3616)));
            m_UnitTypes.Add(new ChoiceItem(2, LocalizedStrings.FindTextByCode(3617)));
        }

        BindComboBox(comboBox35, m_UnitTypes, selectedValue);
    }

    /// <summary>
    /// Fills the controls from m_Signal: the common pass, then exactly one type pass. It marshals
    /// to the UI thread and does nothing until the handle exists.
    /// </summary>
    private void ShowSignal()
    {
        if (InvokeRequired)
        {
            Invoke(new MethodInvoker(ShowSignal));
            return;
        }

        if (IsHandleCreated)
        {
            ShowCommonValues();
            if (SignalType == SignalTypes.Digital)
            {
                ShowDigitalValues();
                return;
            }

            if (SignalType == SignalTypes.Analog)
            {
                ShowAnalogValues();
                return;
            }

            ShowMixedValues();
        }
    }

    /// <summary>
    /// Copies common values for each field m_Settings enables. Hidden fields keep whatever the
    /// controls held, except cal type, which is reset to 0 on the signal itself.
    /// </summary>
    private void ShowCommonValues()
    {
        labelgeneral.Text = m_Signal.GetName();
        if (m_Settings.ShowItemRecord())
        {
            // The list is rebuilt with the placeholder first and then bound. The invert box is
            // enabled only while a real record is selected.
            m_ItemRecords.Clear();
            m_ItemRecords.Add(m_EmptyItemRecord);
            m_ItemRecords.AddRange(m_Project.GetRepository().GetItemRecordTable().GetItemRecords());
            BindComboBox(comboBox1, m_ItemRecords, m_Signal.GetItemRecordId());
            UpdateInvertEnabled();
        }

        // The enum value is used as the index. If the index changes, the type handler fires, which
        // reruns visibility and the type pass and raises SettingsChanged.
        if (m_Settings.ShowSignalType())
            comboBox13.SelectedIndex = Convert.ToInt32(m_Signal.GetSignalType());
        if (m_Settings.ShowInvert())
            checkBox3.Checked = m_Signal.GetInvert();
        if (m_Settings.ShowSua())
            checkBox15.Checked = m_Signal.GetSua();
        // UpdateNovlt is called directly so the dependent enables follow the box even when Checked
        // did not change and no event fired.
        if (m_Settings.ShowNovlt())
        {
            checkBox14.Checked = m_Signal.GetNovlt();
            UpdateNovlt();
        }

        if (m_Settings.ShowSubType())
            comboBox29.SelectedIndex = m_Signal.GetSubType();
        if (m_Settings.ShowNoLog())
            checkBox1.Checked = m_Signal.GetNoLog();
        // The field keeps the exact value and the text shows it in NumberFormat. When the row is
        // hidden, the field keeps its earlier value.
        if (m_Settings.ShowLowThreshold())
        {
            m_LowThreshold = m_Signal.GetLowThreshold();
            textBox4.Text = m_LowThreshold.ToString(NumberFormat);
        }

        if (m_Settings.ShowPowerType())
            comboBox2.SelectedIndex = m_Signal.GetPowerType();
        if (m_Settings.ShowHighThreshold())
        {
            m_HighThreshold = m_Signal.GetHighThreshold();
            textBox3.Text = m_HighThreshold.ToString(NumberFormat);
        }

        if (m_Settings.ShowClosePath())
            comboBox4.SelectedIndex = m_Signal.GetClosePath();
        // While cal type is hidden, the signal's cal type is forced to 0 during display, not
        // during save.
        if (m_Settings.ShowCalType())
            comboBox7.SelectedIndex = m_Signal.GetCalType();
        else
            m_Signal.SetCalType(0);
        if (m_Settings.ShowPercentage())
            numericUpDown3.Value = m_Signal.GetPercentage();
        if (m_Settings.ShowLowSpan())
            numericUpDown5.Value = m_Signal.GetLowSpan();
        // The calibration offset is an application setting, not a signal value, so every signal
        // shows the same offset.
        if (m_Settings.ShowCalibration())
            textBox5.Text = Settings.Default.FrequencyOffset.ToString(NumberFormat);

        // Nolog can be changed only while the two thresholds differ. Validation and calibration
        // apply the same rule.
        checkBox1.Enabled = m_HighThreshold != m_LowThreshold;
    }

    /// <summary>
    /// Digital display pass. It rebuilds the check type, close path, open path and fail safe lists
    /// and copies the simple values. After setting a checkbox it calls the matching handler itself,
    /// so the dependent enables are right even when Checked did not change.
    /// </summary>
    private void ShowDigitalValues()
    {
        if (m_DigitalSettings.ShowCheckType())
        {
            m_ChannelOptions.Clear();
            m_ChannelOptions.Add(m_EmptyChannelOption);
            m_ChannelOptions.AddRange(m_Project.GetRepository().GetChannelOptionTable().GetAll());
            BindComboBox(comboBox20, m_ChannelOptions, m_Signal.GetCheckTypeId());
        }

        if (m_DigitalSettings.ShowCloseNoPath())
        {
            m_ChannelSettings.Clear();
            m_ChannelSettings.Add(m_EmptyChannelSetting);
            m_ChannelSettings.AddRange(m_Project.GetRepository().GetChannelTable().GetChannelSettings());
            BindComboBox(comboBox30, m_ChannelSettings, m_Signal.GetCloseNoPathId());
        }

        if (m_DigitalSettings.ShowOpenNcPath())
        {
            m_ProgramConfigs.Clear();
            m_ProgramConfigs.Add(m_EmptyProgramConfig);
            m_ProgramConfigs.AddRange(m_Project.GetRepository().GetProgramTable().GetProgramConfigs());
            BindComboBox(comboBox21, m_ProgramConfigs, m_Signal.GetOpenNcPathId());
        }

        if (m_DigitalSettings.ShowFailSafe())
        {
            // Fail safe starts with two fixed entries instead of a placeholder. The first entry's
            // id is the save fallback.
            m_IdNames.Clear();
            m_IdNames.Add(IdName.GetFirst());
            m_IdNames.Add(IdName.GetSecond());
            m_IdNames.AddRange(m_Project.GetRepository().GetIdNameTable().GetIdNames());
            BindComboBox(comboBox18, m_IdNames, m_Signal.GetFailSafeId());
        }

        // The stored sample must fit the box's range, which has a maximum of 15 set in
        // InitializeComponent, because the Value setter throws otherwise.
        if (m_DigitalSettings.ShowSample())
            numericUpDown1.Value = m_Signal.GetSample();
        if (m_DigitalSettings.ShowDelay())
            comboBox3.SelectedIndex = m_Signal.GetDelay();
        if (m_DigitalSettings.ShowNovrd())
        {
            checkBox16.Checked = m_Signal.GetNovrd();
            NovrdCheckBox_CheckedChanged(checkBox16, null);
        }

        // UpdateFullScale rebuilds the unit types for the new full scale state. The LoadUnitTypes
        // call at the end of this pass rebuilds them again with the stored value.
        if (m_DigitalSettings.ShowFullScale())
        {
            checkBox2.Checked = m_Signal.GetFullScale();
            UpdateFullScale();
        }

        if (m_DigitalSettings.ShowNoLog())
            checkBox1.Checked = m_Signal.GetNoLog();
        if (m_DigitalSettings.ShowSampling())
            comboBox32.SelectedIndex = m_Signal.GetSampling();
        // With PNIV off, the LO event box is disabled here as well, which covers the case where
        // Checked did not change and its handler did not run.
        if (m_DigitalSettings.ShowPnivEvent())
        {
            checkBox9.Checked = m_Signal.GetPnivEvent();
            if (!m_Signal.GetPnivEvent())
                checkBox8.Enabled = false;
        }

        if (m_DigitalSettings.ShowLoEvent())
            checkBox8.Checked = m_Signal.GetLoEvent();
        if (m_DigitalSettings.ShowHiEvent())
            checkBox7.Checked = m_Signal.GetHiEvent();
        if (m_DigitalSettings.ShowAccumulate())
            checkBox23.Checked = m_Signal.GetAccumulate();
        // The stored unit type is an item value, not an index; see LoadUnitTypes.
        if (m_DigitalSettings.ShowUnitType())
            LoadUnitTypes(m_Signal.GetUnitType());
    }

    /// <summary>
    /// Analog display pass. It rebuilds the two open path lists and then copies values. A unit is
    /// shown as normalized text when customizing is on; otherwise the stored unit is shown if it is
    /// non-blank and listed, and the default unit text is shown if not. The signal's stored unit is
    /// not changed here.
    /// </summary>
    private void ShowAnalogValues()
    {
        if (m_AnalogSettings.ShowOpenPath())
        {
            m_OpenPaths.Clear();
            m_OpenPaths.Add(m_EmptyMdcEntry);
            m_OpenPaths.AddRange(m_Project.GetRepository().GetProgramTable().GetMdcEntries());
            BindComboBox(comboBox16, m_OpenPaths, m_Signal.GetOpenPathId());
            // Called directly so the unipolar enable follows the bound selection even if
            // SelectedValueChanged did not fire.
            OpenPathComboBox_SelectedValueChanged(comboBox16, null);
        }

        if (m_AnalogSettings.ShowSecondOpenPath())
        {
            m_SecondOpenPaths.Clear();
            m_SecondOpenPaths.Add(m_EmptyMdcEntry);
            m_SecondOpenPaths.AddRange(m_Project.GetRepository().GetProgramTable().GetMdcEntries());
            BindComboBox(comboBox10, m_SecondOpenPaths, m_Signal.GetSecondOpenPathId());
        }

        if (m_AnalogSettings.ShowKind())
            comboBox5.SelectedIndex = m_Signal.GetKind();
        if (m_AnalogSettings.ShowSubTypeList())
            comboBox29.SelectedIndex = m_Signal.GetSubType();
        if (m_AnalogSettings.ShowRange())
            comboBox25.SelectedIndex = m_Signal.GetRange();
        if (m_AnalogSettings.ShowScaled())
        {
            checkBox19.Checked = m_Signal.GetScaled();
            // The scale is loaded even while Scaled is off, and UpdateScaleEnabled then disables
            // its box. The box allows 0 to 6000.
            numericUpDown2.Value = m_Signal.GetScale();
            UpdateScaleEnabled();
        }

        if (m_AnalogSettings.ShowLinear())
            checkBox22.Checked = m_Signal.GetLinear();
        if (m_AnalogSettings.ShowFilter())
            comboBox9.SelectedIndex = m_Signal.GetFilter();
        if (m_AnalogSettings.ShowOutputDisplay())
            comboBox28.SelectedIndex = m_Signal.GetOutputDisplay();
        if (m_AnalogSettings.ShowUnits())
        {
            if (m_AnalogSettings.GetUnitConfig().CustomizeEnable)
                comboBox22.Text = m_AnalogSettings.GetUnitConfig().Normalize(m_Signal.GetLowUnit());
            else if (string.IsNullOrWhiteSpace(m_Signal.GetLowUnit()) ||
                     !comboBox22.Items.Contains(m_Signal.GetLowUnit()))
                comboBox22.Text = UnitText.Default;
            else
                comboBox22.Text = m_Signal.GetLowUnit();
            // The voltage index is set after the unit, and the starting point enable is recomputed
            // from the new low unit text.
            comboBox14.SelectedIndex = m_Signal.GetLowVoltage();
            UpdateStartingPointEnabled();
        }

        if (m_AnalogSettings.ShowStartingPoint())
            comboBox11.SelectedIndex = m_Signal.GetStartingPoint();
        if (m_AnalogSettings.ShowUnipolar())
            checkBox18.Checked = m_Signal.GetUnipolar();
        // The high unit follows the same rules as the low unit, and the supply index is set after
        // it.
        if (m_AnalogSettings.ShowUnits())
        {
            if (m_AnalogSettings.GetUnitConfig().CustomizeEnable)
                comboBox34.Text = m_AnalogSettings.GetUnitConfig().Normalize(m_Signal.GetHighUnit());
            else if (string.IsNullOrWhiteSpace(m_Signal.GetHighUnit()) ||
                     !comboBox34.Items.Contains(m_Signal.GetHighUnit()))
                comboBox34.Text = UnitText.Default;
            else
                comboBox34.Text = m_Signal.GetHighUnit();
            comboBox6.SelectedIndex = m_Signal.GetHighVoltage();
        }

        if (m_AnalogSettings.ShowTestEnable())
            checkBox20.Checked = m_Signal.GetTestEnable();
    }

    /// <summary>
    /// Mixed display pass: the digital steps followed by the analog steps, all governed by the
    /// mixed settings. When customizing is off, a blank or unlisted unit is replaced on the signal
    /// itself before it is shown, unlike in the analog pass.
    /// </summary>
    private void ShowMixedValues()
    {
        if (m_MixedSettings.ShowCheckType())
        {
            m_ChannelOptions.Clear();
            m_ChannelOptions.Add(m_EmptyChannelOption);
            m_ChannelOptions.AddRange(m_Project.GetRepository().GetChannelOptionTable().GetAll());
            BindComboBox(comboBox20, m_ChannelOptions, m_Signal.GetCheckTypeId());
        }

        if (m_MixedSettings.ShowCloseNoPath())
        {
            m_ChannelSettings.Clear();
            m_ChannelSettings.Add(m_EmptyChannelSetting);
            m_ChannelSettings.AddRange(m_Project.GetRepository().GetChannelTable().GetChannelSettings());
            BindComboBox(comboBox30, m_ChannelSettings, m_Signal.GetCloseNoPathId());
        }

        if (m_MixedSettings.ShowOpenNcPath())
        {
            m_ProgramConfigs.Clear();
            m_ProgramConfigs.Add(m_EmptyProgramConfig);
            m_ProgramConfigs.AddRange(m_Project.GetRepository().GetProgramTable().GetProgramConfigs());
            BindComboBox(comboBox21, m_ProgramConfigs, m_Signal.GetOpenNcPathId());
        }

        if (m_MixedSettings.ShowFailSafe())
        {
            m_IdNames.Clear();
            m_IdNames.Add(IdName.GetFirst());
            m_IdNames.Add(IdName.GetSecond());
            m_IdNames.AddRange(m_Project.GetRepository().GetIdNameTable().GetIdNames());
            BindComboBox(comboBox18, m_IdNames, m_Signal.GetFailSafeId());
        }

        if (m_MixedSettings.ShowSample())
            numericUpDown1.Value = m_Signal.GetSample();
        if (m_MixedSettings.ShowDelay())
            comboBox3.SelectedIndex = m_Signal.GetDelay();
        if (m_MixedSettings.ShowNovrd())
        {
            checkBox16.Checked = m_Signal.GetNovrd();
            NovrdCheckBox_CheckedChanged(checkBox16, null);
        }

        if (m_MixedSettings.ShowFullScale())
        {
            checkBox2.Checked = m_Signal.GetFullScale();
            UpdateFullScale();
        }

        if (m_MixedSettings.ShowNoLog())
            checkBox1.Checked = m_Signal.GetNoLog();
        if (m_MixedSettings.ShowSampling())
            comboBox32.SelectedIndex = m_Signal.GetSampling();
        if (m_MixedSettings.ShowPnivEvent())
        {
            checkBox9.Checked = m_Signal.GetPnivEvent();
            if (!m_Signal.GetPnivEvent())
                checkBox8.Enabled = false;
        }

        if (m_MixedSettings.ShowLoEvent())
            checkBox8.Checked = m_Signal.GetLoEvent();
        if (m_MixedSettings.ShowHiEvent())
            checkBox7.Checked = m_Signal.GetHiEvent();
        if (m_MixedSettings.ShowAccumulate())
            checkBox23.Checked = m_Signal.GetAccumulate();
        if (m_MixedSettings.ShowUnitType())
            LoadUnitTypes(m_Signal.GetUnitType());
        if (m_MixedSettings.ShowOpenPath())
        {
            m_OpenPaths.Clear();
            m_OpenPaths.Add(m_EmptyMdcEntry);
            m_OpenPaths.AddRange(m_Project.GetRepository().GetProgramTable().GetMdcEntries());
            BindComboBox(comboBox16, m_OpenPaths, m_Signal.GetOpenPathId());
            OpenPathComboBox_SelectedValueChanged(comboBox16, null);
        }

        if (m_MixedSettings.ShowSecondOpenPath())
        {
            m_SecondOpenPaths.Clear();
            m_SecondOpenPaths.Add(m_EmptyMdcEntry);
            m_SecondOpenPaths.AddRange(m_Project.GetRepository().GetProgramTable().GetMdcEntries());
            BindComboBox(comboBox10, m_SecondOpenPaths, m_Signal.GetSecondOpenPathId());
        }

        if (m_MixedSettings.ShowKind())
            comboBox5.SelectedIndex = m_Signal.GetKind();
        if (m_MixedSettings.ShowSubTypeList())
            comboBox29.SelectedIndex = m_Signal.GetSubType();
        if (m_MixedSettings.ShowRange())
            comboBox25.SelectedIndex = m_Signal.GetRange();
        if (m_MixedSettings.ShowScaled())
        {
            checkBox19.Checked = m_Signal.GetScaled();
            numericUpDown2.Value = m_Signal.GetScale();
            UpdateScaleEnabled();
        }

        if (m_MixedSettings.ShowLinear())
            checkBox22.Checked = m_Signal.GetLinear();
        if (m_MixedSettings.ShowFilter())
            comboBox9.SelectedIndex = m_Signal.GetFilter();
        if (m_MixedSettings.ShowOutputDisplay())
            comboBox28.SelectedIndex = m_Signal.GetOutputDisplay();
        if (m_MixedSettings.ShowUnits())
        {
            if (m_MixedSettings.GetUnitConfig().CustomizeEnable)
            {
                comboBox22.Text = m_MixedSettings.GetUnitConfig().Normalize(m_Signal.GetLowUnit());
            }
            else
            {
                if (string.IsNullOrWhiteSpace(m_Signal.GetLowUnit()) ||
                    !comboBox22.Items.Contains(m_Signal.GetLowUnit()))
                    m_Signal.SetLowUnit(StringDecoder.GetString(1914257503));
                comboBox22.Text = m_Signal.GetLowUnit();
            }

            comboBox14.SelectedIndex = m_Signal.GetLowVoltage();
            UpdateStartingPointEnabled();
        }

        if (m_MixedSettings.ShowStartingPoint())
            comboBox11.SelectedIndex = m_Signal.GetStartingPoint();
        if (m_MixedSettings.ShowUnipolar())
            checkBox18.Checked = m_Signal.GetUnipolar();
        if (m_MixedSettings.ShowUnits())
        {
            if (m_MixedSettings.GetUnitConfig().CustomizeEnable)
            {
                comboBox34.Text = m_MixedSettings.GetUnitConfig().Normalize(m_Signal.GetHighUnit());
            }
            else
            {
                if (string.IsNullOrWhiteSpace(m_Signal.GetHighUnit()) ||
                    !comboBox34.Items.Contains(m_Signal.GetHighUnit()))
                    m_Signal.SetHighUnit(StringDecoder.GetString(1914257503));
                comboBox34.Text = m_Signal.GetHighUnit();
            }

            comboBox6.SelectedIndex = m_Signal.GetHighVoltage();
        }

        if (m_MixedSettings.ShowTestEnable())
            checkBox20.Checked = m_Signal.GetTestEnable();
    }

    /// <summary>
    /// Writes the control values back into m_Signal in the same order as the display: the common
    /// pass, then the current type's pass. Only fields the settings show are written, so hidden
    /// fields keep their stored values.
    /// </summary>
    private void SaveSignal()
    {
        if (m_Signal != null)
        {
            SaveCommonValues();
            if (SignalType == SignalTypes.Digital)
            {
                SaveDigitalValues();
                return;
            }

            if (SignalType == SignalTypes.Analog)
            {
                SaveAnalogValues();
                return;
            }

            SaveMixedValues();
        }
    }

    private void SaveCommonValues()
    {
        if (m_Settings.ShowItemRecord())
        {
            // A non-integer SelectedValue, as with no selection, saves the placeholder id.
            if (comboBox1.SelectedValue is int)
                m_Signal.SetItemRecordId((int)comboBox1.SelectedValue);
            else
                m_Signal.SetItemRecordId(ItemRecord.GetNameLimit());
        }

        // The index is cast to the enum, which relies on the order of the type list.
        if (m_Settings.ShowSignalType())
            m_Signal.SetSignalType((SignalTypes)comboBox13.SelectedIndex);
        if (m_Settings.ShowInvert())
            m_Signal.SetInvert(checkBox3.Checked);
        if (m_Settings.ShowSua())
            m_Signal.SetSua(checkBox15.Checked);
        if (m_Settings.ShowNovlt())
            m_Signal.SetNovlt(checkBox14.Checked);
        if (m_Settings.ShowSubType())
            m_Signal.SetSubType(comboBox29.SelectedIndex);
        if (m_Settings.ShowNoLog())
            m_Signal.SetNoLog(checkBox1.Checked);
        // Thresholds come from the fields, which hold the last normalized values, not from the raw
        // text.
        if (m_Settings.ShowLowThreshold())
            m_Signal.SetLowThreshold(m_LowThreshold);
        if (m_Settings.ShowPowerType())
            m_Signal.SetPowerType(comboBox2.SelectedIndex);
        if (m_Settings.ShowHighThreshold())
            m_Signal.SetHighThreshold(m_HighThreshold);
        if (m_Settings.ShowClosePath())
            m_Signal.SetClosePath(comboBox4.SelectedIndex);
        if (m_Settings.ShowCalType())
            m_Signal.SetCalType(comboBox7.SelectedIndex);
        if (m_Settings.ShowPercentage())
            m_Signal.SetPercentage((int)numericUpDown3.Value);
        if (m_Settings.ShowLowSpan())
            m_Signal.SetLowSpan((int)numericUpDown5.Value);
        // The offset is stored in application settings only when it parses. Otherwise the previous
        // setting remains.
        if (m_Settings.ShowCalibration())
        {
            decimal offset;
            if (decimal.TryParse(textBox5.Text, out offset))
            {
                Settings.Default.FrequencyOffset = offset;
                Settings.Default.Save();
            }
        }
    }

    /// <summary>
    /// Mirrors ShowDigitalValues. Each id list writes its selected integer value, or the same
    /// fallback id its placeholder carries.
    /// </summary>
    private void SaveDigitalValues()
    {
        if (m_DigitalSettings.ShowCheckType())
        {
            if (comboBox20.SelectedValue is int)
                m_Signal.SetCheckTypeId((int)comboBox20.SelectedValue);
            else
                m_Signal.SetCheckTypeId(ChannelOption.GetNoneId());
        }

        if (m_DigitalSettings.ShowCloseNoPath())
        {
            if (comboBox30.SelectedValue is int)
                m_Signal.SetCloseNoPathId((int)comboBox30.SelectedValue);
            else
                m_Signal.SetCloseNoPathId(ChannelSetting.GetDefaultId());
        }

        if (m_DigitalSettings.ShowOpenNcPath())
        {
            if (comboBox21.SelectedValue is int)
                m_Signal.SetOpenNcPathId((int)comboBox21.SelectedValue);
            else
                m_Signal.SetOpenNcPathId(ProgramConfig.MaxByte());
        }

        if (m_DigitalSettings.ShowFailSafe())
        {
            if (comboBox18.SelectedValue is int)
                m_Signal.SetFailSafeId((int)comboBox18.SelectedValue);
            else
                m_Signal.SetFailSafeId(IdName.GetFirst().ID);
        }

        if (m_DigitalSettings.ShowSample())
            m_Signal.SetSample((int)numericUpDown1.Value);
        if (m_DigitalSettings.ShowDelay())
            m_Signal.SetDelay(comboBox3.SelectedIndex);
        if (m_DigitalSettings.ShowNovrd())
            m_Signal.SetNovrd(checkBox16.Checked);
        if (m_DigitalSettings.ShowFullScale())
            m_Signal.SetFullScale(checkBox2.Checked);
        if (m_DigitalSettings.ShowSampling())
            m_Signal.SetSampling(comboBox32.SelectedIndex);
        if (m_DigitalSettings.ShowPnivEvent())
            m_Signal.SetPnivEvent(checkBox9.Checked);
        if (m_DigitalSettings.ShowLoEvent())
            m_Signal.SetLoEvent(checkBox8.Checked);
        if (m_DigitalSettings.ShowHiEvent())
            m_Signal.SetHiEvent(checkBox7.Checked);
        if (m_DigitalSettings.ShowAccumulate())
            m_Signal.SetAccumulate(checkBox23.Checked);
        // The item value is stored, not the selected index, since full scale leaves value 1 out.
        if (m_DigitalSettings.ShowUnitType())
            m_Signal.SetUnitType(comboBox35.SelectedValue is int ? (int)comboBox35.SelectedValue : 0);
    }

    /// <summary>
    /// Mirrors ShowAnalogValues. The unit texts are saved exactly as the combo boxes show them,
    /// including a default unit text the display put in place of an unlisted unit.
    /// </summary>
    private void SaveAnalogValues()
    {
        if (m_AnalogSettings.ShowOpenPath())
        {
            if (comboBox16.SelectedValue is int)
                m_Signal.SetOpenPathId((int)comboBox16.SelectedValue);
            else
                m_Signal.SetOpenPathId(MdcEntry.GetNoneId());
        }

        if (m_AnalogSettings.ShowSecondOpenPath())
        {
            if (comboBox10.SelectedValue is int)
                m_Signal.SetSecondOpenPathId((int)comboBox10.SelectedValue);
            else
                m_Signal.SetSecondOpenPathId(MdcEntry.GetNoneId());
        }

        if (m_AnalogSettings.ShowKind())
            m_Signal.SetKind(comboBox5.SelectedIndex);
        if (m_AnalogSettings.ShowSubTypeList())
            m_Signal.SetSubType(comboBox29.SelectedIndex);
        if (m_AnalogSettings.ShowRange())
            m_Signal.SetRange(comboBox25.SelectedIndex);
        if (m_AnalogSettings.ShowScaled())
        {
            m_Signal.SetScaled(checkBox19.Checked);
            // The scale is written only while Scaled is checked, so unchecking it keeps the old
            // scale on the signal.
            if (m_Signal.GetScaled())
                m_Signal.SetScale((int)numericUpDown2.Value);
        }

        if (m_AnalogSettings.ShowLinear())
            m_Signal.SetLinear(checkBox22.Checked);
        if (m_AnalogSettings.ShowFilter())
            m_Signal.SetFilter(comboBox9.SelectedIndex);
        if (m_AnalogSettings.ShowOutputDisplay())
            m_Signal.SetOutputDisplay(comboBox28.SelectedIndex);
        if (m_AnalogSettings.ShowUnits())
        {
            m_Signal.SetLowUnit(comboBox22.Text);
            m_Signal.SetLowVoltage(comboBox14.SelectedIndex);
        }

        if (m_AnalogSettings.ShowStartingPoint())
            m_Signal.SetStartingPoint(comboBox11.SelectedIndex);
        if (m_AnalogSettings.ShowUnipolar())
            m_Signal.SetUnipolar(checkBox18.Checked);
        if (m_AnalogSettings.ShowUnits())
        {
            m_Signal.SetHighUnit(comboBox34.Text);
            m_Signal.SetHighVoltage(comboBox6.SelectedIndex);
        }

        if (m_AnalogSettings.ShowTestEnable())
            m_Signal.SetTestEnable(checkBox20.Checked);
    }

    /// <summary>
    /// Mixed save: the digital writes followed by the analog writes, all governed by the mixed
    /// settings.
    /// </summary>
    private void SaveMixedValues()
    {
        if (m_MixedSettings.ShowCheckType())
        {
            if (comboBox20.SelectedValue is int)
                m_Signal.SetCheckTypeId((int)comboBox20.SelectedValue);
            else
                m_Signal.SetCheckTypeId(ChannelOption.GetNoneId());
        }

        if (m_MixedSettings.ShowCloseNoPath())
        {
            if (comboBox30.SelectedValue is int)
                m_Signal.SetCloseNoPathId((int)comboBox30.SelectedValue);
            else
                m_Signal.SetCloseNoPathId(ChannelSetting.GetDefaultId());
        }

        if (m_MixedSettings.ShowOpenNcPath())
        {
            if (comboBox21.SelectedValue is int)
                m_Signal.SetOpenNcPathId((int)comboBox21.SelectedValue);
            else
                m_Signal.SetOpenNcPathId(ProgramConfig.MaxByte());
        }

        if (m_MixedSettings.ShowFailSafe())
        {
            if (comboBox18.SelectedValue is int)
                m_Signal.SetFailSafeId((int)comboBox18.SelectedValue);
            else
                m_Signal.SetFailSafeId(IdName.GetFirst().ID);
        }

        if (m_MixedSettings.ShowSample())
            m_Signal.SetSample((int)numericUpDown1.Value);
        if (m_MixedSettings.ShowDelay())
            m_Signal.SetDelay(comboBox3.SelectedIndex);
        if (m_MixedSettings.ShowNovrd())
            m_Signal.SetNovrd(checkBox16.Checked);
        if (m_MixedSettings.ShowFullScale())
            m_Signal.SetFullScale(checkBox2.Checked);
        if (m_MixedSettings.ShowSampling())
            m_Signal.SetSampling(comboBox32.SelectedIndex);
        if (m_MixedSettings.ShowPnivEvent())
            m_Signal.SetPnivEvent(checkBox9.Checked);
        if (m_MixedSettings.ShowLoEvent())
            m_Signal.SetLoEvent(checkBox8.Checked);
        if (m_MixedSettings.ShowHiEvent())
            m_Signal.SetHiEvent(checkBox7.Checked);
        if (m_MixedSettings.ShowAccumulate())
            m_Signal.SetAccumulate(checkBox23.Checked);
        if (m_MixedSettings.ShowUnitType())
            m_Signal.SetUnitType(comboBox35.SelectedValue is int ? (int)comboBox35.SelectedValue : 0);
        if (m_MixedSettings.ShowOpenPath())
        {
            if (comboBox16.SelectedValue is int)
                m_Signal.SetOpenPathId((int)comboBox16.SelectedValue);
            else
                m_Signal.SetOpenPathId(MdcEntry.GetNoneId());
        }

        if (m_MixedSettings.ShowSecondOpenPath())
        {
            if (comboBox10.SelectedValue is int)
                m_Signal.SetSecondOpenPathId((int)comboBox10.SelectedValue);
            else
                m_Signal.SetSecondOpenPathId(MdcEntry.GetNoneId());
        }

        if (m_MixedSettings.ShowKind())
            m_Signal.SetKind(comboBox5.SelectedIndex);
        if (m_MixedSettings.ShowSubTypeList())
            m_Signal.SetSubType(comboBox29.SelectedIndex);
        if (m_MixedSettings.ShowRange())
            m_Signal.SetRange(comboBox25.SelectedIndex);
        if (m_MixedSettings.ShowScaled())
        {
            m_Signal.SetScaled(checkBox19.Checked);
            if (m_Signal.GetScaled())
                m_Signal.SetScale((int)numericUpDown2.Value);
        }

        if (m_MixedSettings.ShowLinear())
            m_Signal.SetLinear(checkBox22.Checked);
        if (m_MixedSettings.ShowFilter())
            m_Signal.SetFilter(comboBox9.SelectedIndex);
        if (m_MixedSettings.ShowOutputDisplay())
            m_Signal.SetOutputDisplay(comboBox28.SelectedIndex);
        if (m_MixedSettings.ShowUnits())
        {
            m_Signal.SetLowUnit(comboBox22.Text);
            m_Signal.SetLowVoltage(comboBox14.SelectedIndex);
        }

        if (m_MixedSettings.ShowStartingPoint())
            m_Signal.SetStartingPoint(comboBox11.SelectedIndex);
        if (m_MixedSettings.ShowUnipolar())
            m_Signal.SetUnipolar(checkBox18.Checked);
        if (m_MixedSettings.ShowUnits())
        {
            m_Signal.SetHighUnit(comboBox34.Text);
            m_Signal.SetHighVoltage(comboBox6.SelectedIndex);
        }

        if (m_MixedSettings.ShowTestEnable())
            m_Signal.SetTestEnable(checkBox20.Checked);
    }

    /// <summary>
    /// The comparison is by reference, which works because the placeholder instance is the one
    /// added at the head of the list.
    /// </summary>
    private void UpdateInvertEnabled()
    {
        checkBox3.Enabled = comboBox1.SelectedItem != m_EmptyItemRecord;
    }

    private void UpdateFullScale()
    {
        // Full scale and NOVLT exclude each other. This line disables NOVLT while full scale is
        // checked, and UpdateNovlt clears and disables full scale while NOVLT is checked.
        checkBox14.Enabled = !checkBox2.Checked;
        // The current unit type value is kept across the rebuild when it is an integer; otherwise
        // 0 is requested. If the value was dropped from the list, BindComboBox falls back to index
        // 0.
        if (comboBox35.SelectedValue is int)
        {
            LoadUnitTypes((int)comboBox35.SelectedValue);
            return;
        }

        LoadUnitTypes(0);
    }

    /// <summary>
    /// NOVLT disables the calibration, high threshold and hookup controls and clears full scale.
    /// Clearing full scale fires its handler, which rebuilds the unit types and enables the NOVLT
    /// box again.
    /// </summary>
    private void UpdateNovlt()
    {
        bool enabled = !checkBox14.Checked;
        checkBox2.Enabled = enabled;
        if (!enabled)
            checkBox2.Checked = false;
        textBox5.Enabled = enabled;
        button1.Enabled = enabled;
        textBox3.Enabled = enabled;
        comboBox34.Enabled = enabled;
        comboBox10.Enabled = enabled;
        comboBox4.Enabled = enabled;
        comboBox28.Enabled = enabled;
        checkBox20.Enabled = enabled;
        comboBox7.Enabled = enabled;
        numericUpDown3.Enabled = enabled;
        numericUpDown5.Enabled = enabled;
        comboBox35.Enabled = enabled;
        comboBox18.Enabled = enabled;
        comboBox30.Enabled = enabled;
        comboBox21.Enabled = enabled;
        checkBox23.Enabled = enabled;
        // On re-enabling, the supply box returns to the last high unit result instead of being
        // enabled unconditionally.
        if (enabled)
        {
            comboBox6.Enabled = m_HighVoltageEnabled;
            return;
        }

        comboBox6.Enabled = false;
    }

    private void UpdateStartingPointEnabled()
    {
        // Starting point is unavailable while UnitText counts the low unit text as digital.
        comboBox11.Enabled = !UnitText.IsDigital(comboBox22.Text);
    }

    private void UpdateScaleEnabled()
    {
        numericUpDown2.Enabled = checkBox19.Checked;
    }

    /// <summary>
    ///     Clamps a threshold to the hardware range and rounds it to the input step.
    /// </summary>
    /// <param name="text">entered threshold</param>
    /// <returns>valid threshold</returns>
    private decimal NormalizeThreshold(string text)
    {
        decimal value;
        // Unparsable text counts as 0, and 0 returns the hardware minimum at once, without the
        // step rounding below.
        if (!decimal.TryParse(text, out value))
            value = 0;
        if (value == 0)
            return (decimal)GetDimensions().GetMinimum();
        // Out-of-range values are clamped to the nearer bound.
        if (value > (decimal)GetDimensions().GetMaximum())
            value = (decimal)GetDimensions().GetMaximum();
        else if (value < (decimal)GetDimensions().GetMinimum())
            value = (decimal)GetDimensions().GetMinimum();
        // A value on the 0.00625 grid or the 0.005 grid is kept. Any other value is cut toward
        // zero to a multiple of 0.005. For example, 1.23456 leaves 0.00331 and 0.00456 as
        // remainders, so it becomes 1.23, while 1.20625 is 193 steps of 0.00625 and stays as it
        // is.
        if (value % 0.00625m != 0 && value % 0.00500m != 0)
            value -= value % 0.00500m;
        return value;
    }

    #endregion

    #region Interface Events

    /// <summary>
    /// Load runs once the handle exists, which LocalizeTexts needs. Texts and placeholders are set
    /// before visibility.
    /// </summary>
    private void SignalConfigControl_Load(object sender, EventArgs e)
    {
        LocalizeTexts();
        UpdateVisibility();
    }

    /// <summary>
    /// Values are saved when focus leaves the whole control and validation passes.
    /// </summary>
    private void SignalConfigControl_Validated(object sender, EventArgs e)
    {
        SaveSignal();
    }

    private void ItemRecordComboBox_SelectedValueChanged(object sender, EventArgs e)
    {
        UpdateInvertEnabled();
    }

    private void FullScaleCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        UpdateFullScale();
    }

    private void NovltCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        UpdateNovlt();
    }

    /// <summary>
    /// The low unit text drives both the starting point and the voltage box, which is enabled only
    /// for voltage units.
    /// </summary>
    private void LowUnitComboBox_TextChanged(object sender, EventArgs e)
    {
        UpdateStartingPointEnabled();
        comboBox14.Enabled = UnitText.IsVoltage(comboBox22.Text);
    }

    /// <summary>
    /// The result is also kept so UpdateNovlt can restore the supply box later.
    /// </summary>
    private void HighUnitComboBox_TextChanged(object sender, EventArgs e)
    {
        bool enabled = UnitText.IsVoltage(comboBox34.Text);
        comboBox6.Enabled = enabled;
        m_HighVoltageEnabled = enabled;
    }

    /// <summary>
    /// Applies the same voltage rule when the selection changes.
    /// </summary>
    private void LowUnitComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        comboBox14.Enabled = UnitText.IsVoltage(comboBox22.Text);
    }

    private void HighUnitComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        bool enabled = UnitText.IsVoltage(comboBox34.Text);
        comboBox6.Enabled = enabled;
        m_HighVoltageEnabled = enabled;
    }

    private void OpenPathComboBox_SelectedValueChanged(object sender, EventArgs e)
    {
        // Unipolar is enabled only for a real open path. A non-integer value leaves it unchanged.
        if (comboBox16.SelectedValue is int)
            checkBox18.Enabled = (int)comboBox16.SelectedValue != MdcEntry.GetNoneId();
    }

    private void NovrdCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        // Fail safe needs NOVRD checked and a selectable channel table. When disabled it is reset
        // to the first fixed entry, once its list has been filled.
        comboBox18.Enabled = checkBox16.Checked &
                             m_Project.GetRepository().GetChannelTable().IsChannelSelectable();
        if (!comboBox18.Enabled && comboBox18.Items.Count > 0)
            comboBox18.SelectedIndex = 0;
    }

    private void PnivCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        // LO event can be set only while PNIV is checked.
        CheckBox checkBox = sender as CheckBox;
        if (checkBox != null)
            checkBox8.Enabled = checkBox.Checked;
    }

    /// <summary>
    ///     Keeps the calibration offset inside the hardware range.
    /// </summary>
    /// <param name="sender">object, component</param>
    /// <param name="e">event parameter</param>
    private void textBox5_Validating(object sender, CancelEventArgs e)
    {
        // Unparsable text leaves the offset at 0 from TryParse, so the box then shows 0 in
        // NumberFormat.
        TextBox textBox = sender as TextBox;
        if (textBox == null)
            return;

        decimal offset;
        if (decimal.TryParse(textBox.Text, out offset))
        {
            // The offset is adjusted so that low threshold plus offset stays within the
            // dimensions. For example, with a minimum of 0, a low threshold of 1.0 and an offset
            // of -1.5, the offset becomes -1.0.
            if (m_LowThreshold + offset < (decimal)GetDimensions().GetMinimum())
                offset = (decimal)GetDimensions().GetMinimum() - m_LowThreshold;
            else if (m_LowThreshold + offset > (decimal)GetDimensions().GetMaximum())
                offset = (decimal)GetDimensions().GetMaximum() - m_LowThreshold;

            // Cut toward zero to a multiple of 0.00005. For example, 0.123456 leaves 0.000006 and
            // becomes 0.12345.
            if (offset % 0.00005m != 0)
                offset -= offset % 0.00005m;
        }

        textBox.Text = offset.ToString(NumberFormat);
    }

    /// <summary>
    ///     Calibrates the upper threshold from the lower threshold and the offset.
    /// </summary>
    /// <param name="sender">object, component</param>
    /// <param name="e">event parameter</param>
    private void button1_Click(object sender, EventArgs e)
    {
        // Sets the high threshold to low plus offset and normalizes it through the same text path
        // as typed input. It then writes back the difference actually applied, so the offset box
        // shows what took effect. The sum passes through NumberFormat first, so the format's
        // precision applies before the grid rounding.
        decimal offset;
        if (!decimal.TryParse(textBox5.Text, out offset))
            offset = 0;
        m_HighThreshold = m_LowThreshold + offset;
        m_HighThreshold = NormalizeThreshold(m_HighThreshold.ToString(NumberFormat));
        textBox3.Text = m_HighThreshold.ToString(NumberFormat);
        textBox5.Text = (m_HighThreshold - m_LowThreshold).ToString(NumberFormat);
        checkBox1.Enabled = m_HighThreshold != m_LowThreshold;
        // For analog signals with units, the high unit copies the low unit.
        if (SignalType == SignalTypes.Analog && m_AnalogSettings.ShowUnits())
            comboBox34.Text = comboBox22.Text;
    }

    /// <summary>
    /// Shared by both threshold boxes. It normalizes the text, writes it back, and stores the value
    /// in the field for the sender; any sender other than textBox4 updates the high threshold.
    /// </summary>
    private void textBox_TextValidating(object sender, CancelEventArgs e)
    {
        TextBox textBox = sender as TextBox;
        if (textBox == null)
            return;

        decimal value = NormalizeThreshold(textBox.Text);
        textBox.Text = value.ToString(NumberFormat);
        if (textBox == textBox4)
            m_LowThreshold = value;
        else
            m_HighThreshold = value;

        checkBox1.Enabled = m_HighThreshold != m_LowThreshold;
    }

    private void numericUpDown3_ValueChanged(object sender, EventArgs e)
    {
        // Low span is disabled while NOVLT is checked. Otherwise an analog signal enables it only
        // below the percentage maximum, which is 510 for non-digital types, and other types always
        // enable it. The type is read from the signal, not from SignalType.
        if (!checkBox14.Checked)
        {
            if (m_Signal.GetSignalType() == SignalTypes.Analog)
            {
                numericUpDown5.Enabled = numericUpDown3.Value != numericUpDown3.Maximum;
                return;
            }

            numericUpDown5.Enabled = true;
            return;
        }

        numericUpDown5.Enabled = false;
    }

    private void comboBox_TextValidating(object sender, CancelEventArgs e)
    {
        ComboBox comboBox = sender as ComboBox;
        // Normalizes a visible unit box with the analog unit configuration for analog signals, and
        // with the mixed configuration for every other type.
        if (comboBox != null && comboBox.Visible)
            comboBox.Text = (SignalType == SignalTypes.Analog ? m_AnalogSettings : m_MixedSettings)
                .GetUnitConfig().Normalize(comboBox.Text);
    }

    private void checkBox19_CheckedChanged(object sender, EventArgs e)
    {
        UpdateScaleEnabled();
    }

    /// <summary>
    ///     Restricts the keys accepted by the threshold and unit inputs.
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="keyData"></param>
    /// <returns></returns>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
        var ke = new KeyEventArgs(keyData);
        if (ModifierKeys == (Keys.Alt))
            return base.ProcessCmdKey(ref msg, keyData);
        // End through Down covers End, Home and the four arrow keys in the Keys enum.
        if (ke.KeyCode >= Keys.End && ke.KeyCode <= Keys.Down
            || ke.KeyCode == Keys.Delete || ke.KeyCode == Keys.Back)
            return base.ProcessCmdKey(ref msg, keyData);
        TextBox tb;
        ComboBox cb;
        if (ActiveControl is TextBox)
        {
            tb = ActiveControl as TextBox;
            if (tb != null && (tb == textBox4 || tb == textBox3 || tb == textBox5))
            {
                if (ke.KeyCode >= Keys.NumPad0 && ke.KeyCode <= Keys.NumPad9
                    || ke.KeyCode >= Keys.D0 && ke.KeyCode <= Keys.D9)
                    return base.ProcessCmdKey(ref msg, keyData);

                if (ke.KeyCode == Keys.Decimal || ke.KeyCode == Keys.OemPeriod)
                {
                    // This is the text with the selection removed. The separator is inserted only
                    // if that text is non-empty, the caret is not at the start, there is no
                    // separator yet and the text parses as a double. For example, "12" with the
                    // caret at 2 gets one separator, and a second press adds nothing.
                    string cursortext = tb.Text.Remove(tb.SelectionStart, tb.SelectionLength);
                    if (cursortext.Length > 0)
                    {
                        double data;
                        if (tb.SelectionStart > 0 &&
                            cursortext.IndexOf(CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator) < 0
                            &&
                            double.TryParse(cursortext, out data))
                            tb.SelectedText = CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
                    }
                    // Returning true marks the key as handled, so the original key never reaches
                    // the box.
                    return true;
                }
                return true;
            }
        }
        if (ActiveControl is ComboBox)
        {
            cb = ActiveControl as ComboBox;
            if (cb != null && (cb == comboBox22 || cb == comboBox34))
            {
                string cursortext = cb.Text.Remove(cb.SelectionStart, cb.SelectionLength);
                if (ke.KeyCode >= Keys.NumPad0 && ke.KeyCode <= Keys.NumPad9
                    || ke.KeyCode >= Keys.D0 && ke.KeyCode <= Keys.D9)
                    return base.ProcessCmdKey(ref msg, keyData);

                // D inserts " DIGIT" only when the text without the selection is empty or the
                // caret is at the start, and that text has no 'D' and no separator.
                if (ke.KeyCode == Keys.D)
                {
                    if (cursortext.Length == 0 || cb.SelectionStart == 0)
                        if (cursortext.IndexOf('D') < 0
                            && cursortext.IndexOf(CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator) <
                            0)
                            cb.SelectedText = " DIGIT";
                    return true;
                }

                if (ke.KeyCode == Keys.N)
                {
                    // N inserts " NORMAL" only when the text without the selection is longer than
                    // two characters, starts with 'D' and has no 'N' or 'I', and the caret is past
                    // position 1.
                    if (cursortext.Length > 2 && cb.SelectionStart > 1
                        && cursortext.IndexOf('N') < 0 && cursortext.IndexOf('I') < 0
                        && cursortext.IndexOf('D') == 0)
                        cb.SelectedText = " NORMAL";
                    return true;
                }

                if (ke.KeyCode == Keys.I)
                {
                    if (cursortext.Length > 2 && cb.SelectionStart > 1
                        && cursortext.IndexOf('N') < 0 && cursortext.IndexOf('I') < 0
                        && cursortext.IndexOf('D') == 0)
                        cb.SelectedText = " INSCAN";
                    return true;
                }

                if (ke.KeyCode == Keys.Decimal || ke.KeyCode == Keys.OemPeriod)
                {
                    double data;
                    if (cursortext.Length > 0 && cb.SelectionStart > 0 &&
                        cursortext.IndexOf(CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator) < 0
                        && double.TryParse(cursortext, out data))
                        cb.SelectedText = CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
                    return true;
                }
                return true;
            }
        }
        // Keys in any other control are processed normally.
        return base.ProcessCmdKey(ref msg, keyData);
    }

    /// <summary>
    ///     Moves the focus to the clicked layout panel.
    /// </summary>
    /// <param name="sender">object, component</param>
    /// <param name="e">event parameter</param>
    private void mainlayout_Click(object sender, EventArgs e)
    {
        TableLayoutPanel tb = sender as TableLayoutPanel;
        if (tb != null)
        {
            tb.Select();
        }
    }

    /// <summary>
    ///     Switches the signal type and shows the matching fields.
    /// </summary>
    /// <param name="sender">object, component</param>
    /// <param name="e">event parameter</param>
    private void comboBox13_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The type is written both to this control and to the signal, and m_Settings is switched
        // before the visibility pass that reads it. Only the type pass reloads values; the common
        // pass is not rerun. An index outside the four cases still changes the type and raises the
        // event, but leaves m_Settings and the layout unchanged.
        SetSignalType((SignalTypes)comboBox13.SelectedIndex);
        m_Signal.SetSignalType((SignalTypes)comboBox13.SelectedIndex);

        switch (SignalType)
        {
            case SignalTypes.Digital:
                m_Settings = m_DigitalSettings;
                UpdateVisibility();
                ShowDigitalValues();
                break;
            case SignalTypes.Analog:
                m_Settings = m_AnalogSettings;
                // The unit lists are rebuilt before the values are shown, so the unit text stays.
                UpdateVisibility();
                // The sub type is reloaded here because the analog pass sets it only when
                // ShowSubTypeList is set.
                comboBox29.SelectedIndex = m_Signal.GetSubType();
                ShowAnalogValues();
                break;
            case SignalTypes.DigitalCompAnalog:
            case SignalTypes.AnalogCompDigital:
                m_Settings = m_MixedSettings;
                UpdateVisibility();
                comboBox29.SelectedIndex = m_Signal.GetSubType();
                ShowMixedValues();
                break;
        }

        OnSettingsChanged(this, new SettingsChangedEventArgs(m_Signal));
    }

    /// <summary>
    ///     Raises the change notification.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnSettingsChanged(object sender, SettingsChangedEventArgs e)
    {
        // Copying the delegate first means a handler removed between the null check and the call
        // cannot cause a null reference.
        EventHandler<SettingsChangedEventArgs> handler = SettingsChanged;
        if (handler != null)
            handler.Invoke(sender, e);
    }

    #endregion

    #region Component

    /// <summary>
    /// Disposes the components container; the base class disposes the child controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the controls in a seven-column table whose two outer columns each take half of the
    /// spare width, which keeps the middle columns centered. The logic depends on the event wiring:
    /// Validating on the threshold, offset and unit boxes; change handlers on the type, unit, open
    /// path, full scale, NOVLT, NOVRD, PNIV and Scaled controls; and Load and Validated on the
    /// control itself. It also sets the ranges the display must respect, such as 0 to 15 for sample
    /// and 15 to 495 in steps of 15 for percentage.
    /// </summary>
    private void InitializeComponent()
    {
        mainlayout = new TableLayoutPanel();
        label33 = new Label();
        comboBox30 = new ComboBox();
        label18 = new Label();
        label19 = new Label();
        comboBox4 = new ComboBox();
        label20 = new Label();
        label21 = new Label();
        comboBox11 = new ComboBox();
        label22 = new Label();
        comboBox21 = new ComboBox();
        label23 = new Label();
        comboBox20 = new ComboBox();
        label29 = new Label();
        comboBox10 = new ComboBox();
        comboBox2 = new ComboBox();
        label3 = new Label();
        comboBox34 = new ComboBox();
        comboBox16 = new ComboBox();
        label38 = new Label();
        comboBox22 = new ComboBox();
        textBox3 = new TextBox();
        label16 = new Label();
        label4 = new Label();
        textBox4 = new TextBox();
        label5 = new Label();
        label13 = new Label();
        label15 = new Label();
        comboBox1 = new ComboBox();
        comboBox3 = new ComboBox();
        checkBox3 = new CheckBox();
        numericUpDown1 = new ExNumericUpDown();
        label6 = new Label();
        comboBox5 = new ComboBox();
        label14 = new Label();
        label17 = new Label();
        comboBox25 = new ComboBox();
        comboBox29 = new ComboBox();
        label26 = new Label();
        label24 = new Label();
        label25 = new Label();
        textBox5 = new TextBox();
        button1 = new Button();
        comboBox7 = new ComboBox();
        checkBox2 = new CheckBox();
        numericUpDown3 = new ExNumericUpDown();
        numericUpDown5 = new ExNumericUpDown();
        comboBox35 = new ComboBox();
        comboBox18 = new ComboBox();
        label37 = new Label();
        label31 = new Label();
        label32 = new Label();
        label35 = new Label();
        label34 = new Label();
        checkBox20 = new CheckBox();
        numericUpDown2 = new ExNumericUpDown();
        checkBox16 = new CheckBox();
        checkBox15 = new CheckBox();
        checkBox1 = new CheckBox();
        checkBox14 = new CheckBox();
        checkBox22 = new CheckBox();
        checkBox19 = new CheckBox();
        checkBox23 = new CheckBox();
        label36 = new Label();
        comboBox32 = new ComboBox();
        label30 = new Label();
        comboBox9 = new ComboBox();
        label7 = new Label();
        comboBox28 = new ComboBox();
        checkBox18 = new CheckBox();
        checkBox7 = new CheckBox();
        checkBox8 = new CheckBox();
        checkBox9 = new CheckBox();
        signalName = new Label();
        comboBox13 = new ComboBox();
        label10 = new Label();
        label12 = new Label();
        comboBox14 = new ComboBox();
        comboBox6 = new ComboBox();
        labelgeneral = new Label();
        mainlayout.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(numericUpDown1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(numericUpDown3)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(numericUpDown5)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(numericUpDown2)).BeginInit();
        SuspendLayout();
        // 
        // mainlayout
        // 
        mainlayout.AutoScroll = true;
        mainlayout.AutoSize = true;
        mainlayout.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        mainlayout.ColumnCount = 7;
        mainlayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        mainlayout.ColumnStyles.Add(new ColumnStyle());
        mainlayout.ColumnStyles.Add(new ColumnStyle());
        mainlayout.ColumnStyles.Add(new ColumnStyle());
        mainlayout.ColumnStyles.Add(new ColumnStyle());
        mainlayout.ColumnStyles.Add(new ColumnStyle());
        mainlayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        mainlayout.Controls.Add(label33, 1, 30);
        mainlayout.Controls.Add(comboBox30, 5, 29);
        mainlayout.Controls.Add(label18, 4, 29);
        mainlayout.Controls.Add(label19, 4, 30);
        mainlayout.Controls.Add(comboBox4, 5, 28);
        mainlayout.Controls.Add(label20, 4, 28);
        mainlayout.Controls.Add(label21, 1, 29);
        mainlayout.Controls.Add(comboBox11, 2, 30);
        mainlayout.Controls.Add(label22, 4, 25);
        mainlayout.Controls.Add(comboBox21, 5, 30);
        mainlayout.Controls.Add(label23, 1, 28);
        mainlayout.Controls.Add(comboBox20, 2, 29);
        mainlayout.Controls.Add(label29, 4, 23);
        mainlayout.Controls.Add(comboBox10, 5, 25);
        mainlayout.Controls.Add(comboBox2, 2, 28);
        mainlayout.Controls.Add(label3, 2, 3);
        mainlayout.Controls.Add(comboBox34, 5, 23);
        mainlayout.Controls.Add(comboBox16, 2, 25);
        mainlayout.Controls.Add(label38, 4, 22);
        mainlayout.Controls.Add(comboBox22, 2, 23);
        mainlayout.Controls.Add(textBox3, 5, 22);
        mainlayout.Controls.Add(label16, 1, 22);
        mainlayout.Controls.Add(label4, 2, 5);
        mainlayout.Controls.Add(textBox4, 2, 22);
        mainlayout.Controls.Add(label5, 2, 6);
        mainlayout.Controls.Add(label13, 1, 21);
        mainlayout.Controls.Add(label15, 4, 21);
        mainlayout.Controls.Add(comboBox1, 4, 3);
        mainlayout.Controls.Add(comboBox3, 4, 6);
        mainlayout.Controls.Add(checkBox3, 2, 4);
        mainlayout.Controls.Add(numericUpDown1, 4, 5);
        mainlayout.Controls.Add(label6, 2, 2);
        mainlayout.Controls.Add(comboBox5, 4, 2);
        mainlayout.Controls.Add(label14, 2, 8);
        mainlayout.Controls.Add(label17, 2, 7);
        mainlayout.Controls.Add(comboBox25, 4, 8);
        mainlayout.Controls.Add(comboBox29, 4, 7);
        mainlayout.Controls.Add(label26, 1, 23);
        mainlayout.Controls.Add(label24, 1, 25);
        mainlayout.Controls.Add(label25, 3, 21);
        mainlayout.Controls.Add(textBox5, 3, 22);
        mainlayout.Controls.Add(button1, 3, 23);
        mainlayout.Controls.Add(comboBox7, 5, 31);
        mainlayout.Controls.Add(checkBox2, 3, 13);
        mainlayout.Controls.Add(numericUpDown3, 5, 32);
        mainlayout.Controls.Add(numericUpDown5, 5, 33);
        mainlayout.Controls.Add(comboBox35, 5, 34);
        mainlayout.Controls.Add(comboBox18, 5, 35);
        mainlayout.Controls.Add(label37, 4, 31);
        mainlayout.Controls.Add(label31, 4, 32);
        mainlayout.Controls.Add(label32, 4, 33);
        mainlayout.Controls.Add(label35, 4, 34);
        mainlayout.Controls.Add(label34, 4, 35);
        mainlayout.Controls.Add(checkBox20, 4, 37);
        mainlayout.Controls.Add(numericUpDown2, 4, 9);
        mainlayout.Controls.Add(checkBox16, 2, 11);
        mainlayout.Controls.Add(checkBox15, 2, 12);
        mainlayout.Controls.Add(checkBox1, 2, 14);
        mainlayout.Controls.Add(checkBox14, 2, 16);
        mainlayout.Controls.Add(checkBox22, 2, 10);
        mainlayout.Controls.Add(checkBox19, 2, 9);
        mainlayout.Controls.Add(checkBox23, 4, 38);
        mainlayout.Controls.Add(label36, 3, 17);
        mainlayout.Controls.Add(comboBox32, 4, 17);
        mainlayout.Controls.Add(label30, 3, 18);
        mainlayout.Controls.Add(comboBox9, 4, 18);
        mainlayout.Controls.Add(label7, 4, 36);
        mainlayout.Controls.Add(comboBox28, 5, 36);
        mainlayout.Controls.Add(checkBox18, 1, 35);
        mainlayout.Controls.Add(checkBox7, 1, 34);
        mainlayout.Controls.Add(checkBox8, 1, 33);
        mainlayout.Controls.Add(checkBox9, 1, 32);
        mainlayout.Controls.Add(signalName, 3, 1);
        mainlayout.Controls.Add(comboBox13, 4, 1);
        mainlayout.Controls.Add(label10, 1, 24);
        mainlayout.Controls.Add(label12, 4, 24);
        mainlayout.Controls.Add(comboBox14, 2, 24);
        mainlayout.Controls.Add(comboBox6, 5, 24);
        mainlayout.Dock = DockStyle.Fill;
        mainlayout.Location = new System.Drawing.Point(0, 21);
        mainlayout.Name = "mainlayout";
        mainlayout.RowCount = 41;
        mainlayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        mainlayout.RowStyles.Add(new RowStyle());
        mainlayout.RowStyles.Add(new RowStyle());
        mainlayout.RowStyles.Add(new RowStyle());
        mainlayout.RowStyles.Add(new RowStyle());
        mainlayout.RowStyles.Add(new RowStyle());
        mainlayout.RowStyles.Add(new RowStyle());
        mainlayout.RowStyles.Add(new RowStyle());
        mainlayout.RowStyles.Add(new RowStyle());
        mainlayout.RowStyles.Add(new RowStyle());
        mainlayout.RowStyles.Add(new RowStyle());
        mainlayout.RowStyles.Add(new RowStyle());
        mainlayout.RowStyles.Add(new RowStyle());
        mainlayout.RowStyles.Add(new RowStyle());
        mainlayout.RowStyles.Add(new RowStyle());
        mainlayout.RowStyles.Add(new RowStyle());
        mainlayout.RowStyles.Add(new RowStyle());
        mainlayout.RowStyles.Add(new RowStyle());
        mainlayout.RowStyles.Add(new RowStyle());
        mainlayout.RowStyles.Add(new RowStyle());
        mainlayout.RowStyles.Add(new RowStyle());
        mainlayout.RowStyles.Add(new RowStyle());
        mainlayout.RowStyles.Add(new RowStyle());
        mainlayout.RowStyles.Add(new RowStyle());
        mainlayout.RowStyles.Add(new RowStyle());
        mainlayout.RowStyles.Add(new RowStyle());
        mainlayout.RowStyles.Add(new RowStyle());
        mainlayout.RowStyles.Add(new RowStyle());
        mainlayout.RowStyles.Add(new RowStyle());
        mainlayout.RowStyles.Add(new RowStyle());
        mainlayout.RowStyles.Add(new RowStyle());
        mainlayout.RowStyles.Add(new RowStyle());
        mainlayout.RowStyles.Add(new RowStyle());
        mainlayout.RowStyles.Add(new RowStyle());
        mainlayout.RowStyles.Add(new RowStyle());
        mainlayout.RowStyles.Add(new RowStyle());
        mainlayout.RowStyles.Add(new RowStyle());
        mainlayout.RowStyles.Add(new RowStyle());
        mainlayout.RowStyles.Add(new RowStyle());
        mainlayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
        mainlayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
        mainlayout.Size = new System.Drawing.Size(662, 856);
        mainlayout.TabIndex = 0;
        mainlayout.Click += new EventHandler(mainlayout_Click);
        // 
        // label33
        // 
        label33.Anchor = AnchorStyles.Right;
        label33.AutoSize = true;
        label33.Location = new System.Drawing.Point(57, 619);
        label33.Name = "label33";
        label33.Size = new System.Drawing.Size(53, 12);
        label33.TabIndex = 73;
        label33.Text = "Starting Point";
        // 
        // comboBox30
        // 
        comboBox30.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBox30.FormattingEnabled = true;
        comboBox30.Location = new System.Drawing.Point(509, 589);
        comboBox30.Name = "comboBox30";
        comboBox30.Size = new System.Drawing.Size(150, 20);
        comboBox30.TabIndex = 1;
        // 
        // label18
        // 
        label18.Anchor = AnchorStyles.Right;
        label18.AutoSize = true;
        label18.Location = new System.Drawing.Point(426, 593);
        label18.Name = "label18";
        label18.Size = new System.Drawing.Size(77, 12);
        label18.TabIndex = 21;
        label18.Text = "Close NO Path";
        // 
        // label19
        // 
        label19.Anchor = AnchorStyles.Right;
        label19.AutoSize = true;
        label19.Location = new System.Drawing.Point(450, 619);
        label19.Name = "label19";
        label19.Size = new System.Drawing.Size(53, 12);
        label19.TabIndex = 22;
        label19.Text = "Open NC Path";
        // 
        // comboBox4
        // 
        comboBox4.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBox4.FormattingEnabled = true;
        comboBox4.Location = new System.Drawing.Point(509, 563);
        comboBox4.Name = "comboBox4";
        comboBox4.Size = new System.Drawing.Size(100, 20);
        comboBox4.TabIndex = 0;
        // 
        // label20
        // 
        label20.Anchor = AnchorStyles.Right;
        label20.AutoSize = true;
        label20.Location = new System.Drawing.Point(420, 567);
        label20.Name = "label20";
        label20.Size = new System.Drawing.Size(83, 12);
        label20.TabIndex = 20;
        label20.Text = "Close Path";
        // 
        // label21
        // 
        label21.Anchor = AnchorStyles.Right;
        label21.AutoSize = true;
        label21.Location = new System.Drawing.Point(45, 593);
        label21.Name = "label21";
        label21.Size = new System.Drawing.Size(65, 12);
        label21.TabIndex = 16;
        label21.Text = "Check Type";
        // 
        // comboBox11
        // 
        mainlayout.SetColumnSpan(comboBox11, 2);
        comboBox11.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBox11.FormattingEnabled = true;
        comboBox11.Location = new System.Drawing.Point(116, 615);
        comboBox11.Name = "comboBox11";
        comboBox11.Size = new System.Drawing.Size(200, 20);
        comboBox11.TabIndex = 2;
        // 
        // label22
        // 
        label22.Anchor = AnchorStyles.Right;
        label22.AutoSize = true;
        label22.Location = new System.Drawing.Point(450, 541);
        label22.Name = "label22";
        label22.Size = new System.Drawing.Size(53, 12);
        label22.TabIndex = 76;
        label22.Text = "Open Path";
        // 
        // comboBox21
        // 
        comboBox21.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBox21.FormattingEnabled = true;
        comboBox21.Location = new System.Drawing.Point(509, 615);
        comboBox21.Name = "comboBox21";
        comboBox21.Size = new System.Drawing.Size(150, 20);
        comboBox21.TabIndex = 2;
        // 
        // label23
        // 
        label23.Anchor = AnchorStyles.Right;
        label23.AutoSize = true;
        label23.Location = new System.Drawing.Point(57, 567);
        label23.Name = "label23";
        label23.Size = new System.Drawing.Size(53, 12);
        label23.TabIndex = 15;
        label23.Text = "Power Type";
        // 
        // comboBox20
        // 
        comboBox20.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBox20.FormattingEnabled = true;
        comboBox20.Location = new System.Drawing.Point(116, 589);
        comboBox20.Name = "comboBox20";
        comboBox20.Size = new System.Drawing.Size(100, 20);
        comboBox20.TabIndex = 1;
        // 
        // label29
        // 
        label29.Anchor = AnchorStyles.Right;
        label29.AutoSize = true;
        label29.Location = new System.Drawing.Point(474, 489);
        label29.Name = "label29";
        label29.Size = new System.Drawing.Size(29, 12);
        label29.TabIndex = 72;
        label29.Text = "Unit";
        // 
        // comboBox10
        // 
        comboBox10.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBox10.FormattingEnabled = true;
        comboBox10.Location = new System.Drawing.Point(509, 537);
        comboBox10.Name = "comboBox10";
        comboBox10.Size = new System.Drawing.Size(150, 20);
        comboBox10.TabIndex = 6;
        // 
        // comboBox2
        // 
        comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBox2.FormattingEnabled = true;
        comboBox2.Location = new System.Drawing.Point(116, 563);
        comboBox2.Name = "comboBox2";
        comboBox2.Size = new System.Drawing.Size(100, 20);
        comboBox2.TabIndex = 0;
        // 
        // label3
        // 
        label3.Anchor = AnchorStyles.Right;
        label3.AutoSize = true;
        mainlayout.SetColumnSpan(label3, 2);
        label3.Location = new System.Drawing.Point(319, 79);
        label3.Name = "label3";
        label3.Size = new System.Drawing.Size(53, 12);
        label3.TabIndex = 0;
        label3.Text = "Signal Type";
        // 
        // comboBox34
        // 
        comboBox34.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBox34.Location = new System.Drawing.Point(509, 485);
        comboBox34.MaxLength = 5;
        comboBox34.Name = "comboBox34";
        comboBox34.Size = new System.Drawing.Size(100, 20);
        comboBox34.TabIndex = 1;
        comboBox34.SelectedIndexChanged += new EventHandler(HighUnitComboBox_SelectedIndexChanged);
        comboBox34.TextChanged += new EventHandler(HighUnitComboBox_TextChanged);
        comboBox34.Validating += new System.ComponentModel.CancelEventHandler(comboBox_TextValidating);
        // 
        // comboBox16
        // 
        comboBox16.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBox16.FormattingEnabled = true;
        comboBox16.Location = new System.Drawing.Point(116, 537);
        comboBox16.Name = "comboBox16";
        comboBox16.Size = new System.Drawing.Size(150, 20);
        comboBox16.TabIndex = 6;
        comboBox16.SelectedValueChanged += new EventHandler(OpenPathComboBox_SelectedValueChanged);
        // 
        // label38
        // 
        label38.Anchor = AnchorStyles.Right;
        label38.AutoSize = true;
        label38.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        label38.Location = new System.Drawing.Point(396, 461);
        label38.Name = "label38";
        label38.Size = new System.Drawing.Size(107, 14);
        label38.TabIndex = 12;
        label38.Text = "Digital Threshold";
        // 
        // comboBox22
        // 
        comboBox22.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBox22.Location = new System.Drawing.Point(116, 485);
        comboBox22.MaxLength = 5;
        comboBox22.Name = "comboBox22";
        comboBox22.Size = new System.Drawing.Size(100, 20);
        comboBox22.TabIndex = 1;
        comboBox22.SelectedIndexChanged += new EventHandler(LowUnitComboBox_SelectedIndexChanged);
        comboBox22.TextChanged += new EventHandler(LowUnitComboBox_TextChanged);
        comboBox22.Validating += new System.ComponentModel.CancelEventHandler(comboBox_TextValidating);
        // 
        // textBox3
        // 
        textBox3.Anchor = AnchorStyles.Left;
        textBox3.ImeMode = ImeMode.Disable;
        textBox3.Location = new System.Drawing.Point(509, 458);
        textBox3.MaxLength = 10;
        textBox3.Name = "textBox3";
        textBox3.ShortcutsEnabled = false;
        textBox3.Size = new System.Drawing.Size(100, 21);
        textBox3.TabIndex = 0;
        textBox3.Validating += new System.ComponentModel.CancelEventHandler(textBox_TextValidating);
        // 
        // label16
        // 
        label16.Anchor = AnchorStyles.Right;
        label16.AutoSize = true;
        label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        label16.Location = new System.Drawing.Point(3, 461);
        label16.Name = "label16";
        label16.Size = new System.Drawing.Size(107, 14);
        label16.TabIndex = 11;
        label16.Text = "Analog Threshold";
        // 
        // label4
        // 
        label4.Anchor = AnchorStyles.Right;
        label4.AutoSize = true;
        mainlayout.SetColumnSpan(label4, 2);
        label4.Location = new System.Drawing.Point(331, 127);
        label4.Name = "label4";
        label4.Size = new System.Drawing.Size(41, 12);
        label4.TabIndex = 2;
        label4.Text = "Sample";
        // 
        // textBox4
        // 
        textBox4.Anchor = AnchorStyles.Left;
        textBox4.ImeMode = ImeMode.Disable;
        textBox4.Location = new System.Drawing.Point(116, 458);
        textBox4.MaxLength = 10;
        textBox4.Name = "textBox4";
        textBox4.ShortcutsEnabled = false;
        textBox4.Size = new System.Drawing.Size(100, 21);
        textBox4.TabIndex = 0;
        textBox4.Validating += new System.ComponentModel.CancelEventHandler(textBox_TextValidating);
        // 
        // label5
        // 
        label5.Anchor = AnchorStyles.Right;
        label5.AutoSize = true;
        mainlayout.SetColumnSpan(label5, 2);
        label5.Location = new System.Drawing.Point(307, 154);
        label5.Name = "label5";
        label5.Size = new System.Drawing.Size(65, 12);
        label5.TabIndex = 3;
        label5.Text = "Delay Time";
        // 
        // label13
        // 
        label13.AutoSize = true;
        label13.BackColor = System.Drawing.Color.Silver;
        mainlayout.SetColumnSpan(label13, 2);
        label13.Dock = DockStyle.Fill;
        label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        label13.Location = new System.Drawing.Point(3, 436);
        label13.Name = "label13";
        label13.Size = new System.Drawing.Size(263, 19);
        label13.TabIndex = 6;
        label13.Text = "General Configuration";
        label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // label15
        // 
        label15.AutoSize = true;
        label15.BackColor = System.Drawing.Color.Silver;
        mainlayout.SetColumnSpan(label15, 2);
        label15.Dock = DockStyle.Fill;
        label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        label15.Location = new System.Drawing.Point(378, 436);
        label15.Name = "label15";
        label15.Size = new System.Drawing.Size(281, 19);
        label15.TabIndex = 7;
        label15.Text = "Hookup Connection";
        label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // comboBox1
        // 
        mainlayout.SetColumnSpan(comboBox1, 2);
        comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBox1.FormattingEnabled = true;
        comboBox1.Location = new System.Drawing.Point(378, 75);
        comboBox1.Name = "comboBox1";
        comboBox1.Size = new System.Drawing.Size(150, 20);
        comboBox1.TabIndex = 1;
        comboBox1.SelectedValueChanged += new EventHandler(ItemRecordComboBox_SelectedValueChanged);
        // 
        // comboBox3
        // 
        mainlayout.SetColumnSpan(comboBox3, 2);
        comboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBox3.FormattingEnabled = true;
        comboBox3.Items.AddRange(new object[] {
        "Normal open (a)",
        "Normal close (b)"});
        comboBox3.Location = new System.Drawing.Point(378, 150);
        comboBox3.Name = "comboBox3";
        comboBox3.Size = new System.Drawing.Size(100, 20);
        comboBox3.TabIndex = 4;
        // 
        // checkBox3
        // 
        checkBox3.Anchor = AnchorStyles.Right;
        checkBox3.AutoSize = true;
        checkBox3.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        mainlayout.SetColumnSpan(checkBox3, 2);
        checkBox3.Location = new System.Drawing.Point(300, 101);
        checkBox3.Name = "checkBox3";
        checkBox3.Size = new System.Drawing.Size(72, 16);
        checkBox3.TabIndex = 2;
        checkBox3.Text = "Invert Color";
        checkBox3.UseVisualStyleBackColor = true;
        // 
        // numericUpDown1
        // 
        numericUpDown1.Arithmetic = false;
        mainlayout.SetColumnSpan(numericUpDown1, 2);
        numericUpDown1.Location = new System.Drawing.Point(378, 123);
        numericUpDown1.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
        numericUpDown1.MaximumText = null;
        numericUpDown1.MinimumText = null;
        numericUpDown1.Name = "numericUpDown1";
        numericUpDown1.Size = new System.Drawing.Size(100, 21);
        numericUpDown1.TabIndex = 3;
        // 
        // label6
        // 
        label6.Anchor = AnchorStyles.Right;
        label6.AutoSize = true;
        mainlayout.SetColumnSpan(label6, 2);
        label6.Location = new System.Drawing.Point(343, 53);
        label6.Name = "label6";
        label6.Size = new System.Drawing.Size(29, 12);
        label6.TabIndex = 58;
        label6.Text = "Type";
        // 
        // comboBox5
        // 
        mainlayout.SetColumnSpan(comboBox5, 2);
        comboBox5.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBox5.FormattingEnabled = true;
        comboBox5.Location = new System.Drawing.Point(378, 49);
        comboBox5.Name = "comboBox5";
        comboBox5.Size = new System.Drawing.Size(100, 20);
        comboBox5.TabIndex = 0;
        // 
        // label14
        // 
        label14.Anchor = AnchorStyles.Right;
        label14.AutoSize = true;
        mainlayout.SetColumnSpan(label14, 2);
        label14.Location = new System.Drawing.Point(343, 206);
        label14.Name = "label14";
        label14.Size = new System.Drawing.Size(29, 12);
        label14.TabIndex = 67;
        label14.Text = "Type";
        // 
        // label17
        // 
        label17.Anchor = AnchorStyles.Right;
        label17.AutoSize = true;
        mainlayout.SetColumnSpan(label17, 2);
        label17.Location = new System.Drawing.Point(343, 180);
        label17.Name = "label17";
        label17.Size = new System.Drawing.Size(29, 12);
        label17.TabIndex = 68;
        label17.Text = "Type";
        // 
        // comboBox25
        // 
        mainlayout.SetColumnSpan(comboBox25, 2);
        comboBox25.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBox25.FormattingEnabled = true;
        comboBox25.Location = new System.Drawing.Point(378, 202);
        comboBox25.Name = "comboBox25";
        comboBox25.Size = new System.Drawing.Size(200, 20);
        comboBox25.TabIndex = 6;
        // 
        // comboBox29
        // 
        mainlayout.SetColumnSpan(comboBox29, 2);
        comboBox29.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBox29.FormattingEnabled = true;
        comboBox29.Location = new System.Drawing.Point(378, 176);
        comboBox29.Name = "comboBox29";
        comboBox29.Size = new System.Drawing.Size(100, 20);
        comboBox29.TabIndex = 5;
        // 
        // label26
        // 
        label26.Anchor = AnchorStyles.Right;
        label26.AutoSize = true;
        label26.Location = new System.Drawing.Point(81, 489);
        label26.Name = "label26";
        label26.Size = new System.Drawing.Size(29, 12);
        label26.TabIndex = 72;
        label26.Text = "Unit";
        // 
        // label24
        // 
        label24.Anchor = AnchorStyles.Right;
        label24.AutoSize = true;
        label24.Location = new System.Drawing.Point(57, 541);
        label24.Name = "label24";
        label24.Size = new System.Drawing.Size(53, 12);
        label24.TabIndex = 76;
        label24.Text = "Open Path";
        // 
        // label25
        // 
        label25.Anchor = AnchorStyles.Bottom;
        label25.AutoSize = true;
        label25.Location = new System.Drawing.Point(292, 443);
        label25.Name = "label25";
        label25.Size = new System.Drawing.Size(59, 12);
        label25.TabIndex = 45;
        label25.Text = "Calibration Value";
        // 
        // textBox5
        // 
        textBox5.Anchor = AnchorStyles.Top;
        textBox5.ImeMode = ImeMode.Disable;
        textBox5.Location = new System.Drawing.Point(272, 458);
        textBox5.MaxLength = 10;
        textBox5.Name = "textBox5";
        textBox5.ShortcutsEnabled = false;
        textBox5.Size = new System.Drawing.Size(100, 21);
        textBox5.TabIndex = 15;
        textBox5.Validating += new System.ComponentModel.CancelEventHandler(textBox5_Validating);
        // 
        // button1
        // 
        button1.Anchor = AnchorStyles.Top;
        button1.AutoSize = true;
        button1.Location = new System.Drawing.Point(284, 485);
        button1.Name = "button1";
        mainlayout.SetRowSpan(button1, 5);
        button1.Size = new System.Drawing.Size(75, 22);
        button1.TabIndex = 16;
        button1.Text = "&Calibrate";
        button1.UseVisualStyleBackColor = true;
        button1.Click += new EventHandler(button1_Click);
        // 
        // comboBox7
        // 
        comboBox7.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBox7.FormattingEnabled = true;
        comboBox7.Location = new System.Drawing.Point(509, 641);
        comboBox7.Name = "comboBox7";
        comboBox7.Size = new System.Drawing.Size(150, 20);
        comboBox7.TabIndex = 5;
        // 
        // checkBox2
        // 
        checkBox2.Anchor = AnchorStyles.Right;
        checkBox2.AutoSize = true;
        checkBox2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        checkBox2.Location = new System.Drawing.Point(300, 321);
        checkBox2.Name = "checkBox2";
        checkBox2.Size = new System.Drawing.Size(72, 16);
        checkBox2.TabIndex = 14;
        checkBox2.Text = "Full Scale";
        checkBox2.UseVisualStyleBackColor = true;
        checkBox2.CheckedChanged += new EventHandler(FullScaleCheckBox_CheckedChanged);
        // 
        // numericUpDown3
        // 
        numericUpDown3.Arithmetic = true;
        numericUpDown3.Increment = new decimal(new int[] { 15, 0, 0, 0 });
        numericUpDown3.Location = new System.Drawing.Point(509, 667);
        numericUpDown3.Maximum = new decimal(new int[] { 495, 0, 0, 0 });
        numericUpDown3.MaximumText = null;
        numericUpDown3.Minimum = new decimal(new int[] { 15, 0, 0, 0 });
        numericUpDown3.MinimumText = null;
        numericUpDown3.Name = "numericUpDown3";
        numericUpDown3.Size = new System.Drawing.Size(100, 21);
        numericUpDown3.TabIndex = 6;
        numericUpDown3.Value = new decimal(new int[] { 15, 0, 0, 0 });
        numericUpDown3.ValueChanged += new EventHandler(numericUpDown3_ValueChanged);
        // 
        // numericUpDown5
        // 
        numericUpDown5.Arithmetic = false;
        numericUpDown5.Location = new System.Drawing.Point(509, 694);
        numericUpDown5.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
        numericUpDown5.MaximumText = null;
        numericUpDown5.MinimumText = null;
        numericUpDown5.Name = "numericUpDown5";
        numericUpDown5.Size = new System.Drawing.Size(100, 21);
        numericUpDown5.TabIndex = 7;
        // 
        // comboBox35
        // 
        comboBox35.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBox35.FormattingEnabled = true;
        comboBox35.Location = new System.Drawing.Point(509, 721);
        comboBox35.Name = "comboBox35";
        comboBox35.Size = new System.Drawing.Size(150, 20);
        comboBox35.TabIndex = 8;
        // 
        // comboBox18
        // 
        comboBox18.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBox18.FormattingEnabled = true;
        comboBox18.Location = new System.Drawing.Point(509, 747);
        comboBox18.Name = "comboBox18";
        comboBox18.Size = new System.Drawing.Size(150, 20);
        comboBox18.TabIndex = 9;
        // 
        // label37
        // 
        label37.Anchor = AnchorStyles.Right;
        label37.AutoSize = true;
        label37.Location = new System.Drawing.Point(450, 645);
        label37.Name = "label37";
        label37.Size = new System.Drawing.Size(53, 12);
        label37.TabIndex = 23;
        label37.Text = "Cal Type";
        // 
        // label31
        // 
        label31.Anchor = AnchorStyles.Right;
        label31.AutoSize = true;
        label31.Location = new System.Drawing.Point(414, 671);
        label31.Name = "label31";
        label31.Size = new System.Drawing.Size(89, 12);
        label31.TabIndex = 24;
        label31.Text = "Units Percentage";
        // 
        // label32
        // 
        label32.Anchor = AnchorStyles.Right;
        label32.AutoSize = true;
        label32.Location = new System.Drawing.Point(378, 698);
        label32.Name = "label32";
        label32.Size = new System.Drawing.Size(125, 12);
        label32.TabIndex = 25;
        label32.Text = "Low unit cal. span (0.6-99)";
        // 
        // label35
        // 
        label35.Anchor = AnchorStyles.Right;
        label35.AutoSize = true;
        label35.Location = new System.Drawing.Point(450, 725);
        label35.Name = "label35";
        label35.Size = new System.Drawing.Size(53, 12);
        label35.TabIndex = 26;
        label35.Text = "Unit Type";
        // 
        // label34
        // 
        label34.Anchor = AnchorStyles.Right;
        label34.AutoSize = true;
        label34.Location = new System.Drawing.Point(450, 751);
        label34.Name = "label34";
        label34.Size = new System.Drawing.Size(53, 12);
        label34.TabIndex = 79;
        label34.Text = "Fail Safe";
        // 
        // checkBox20
        // 
        checkBox20.Anchor = AnchorStyles.Right;
        checkBox20.AutoSize = true;
        checkBox20.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        checkBox20.Location = new System.Drawing.Point(431, 799);
        checkBox20.Name = "checkBox20";
        checkBox20.Size = new System.Drawing.Size(72, 16);
        checkBox20.TabIndex = 3;
        checkBox20.Text = "TestEnable";
        checkBox20.UseVisualStyleBackColor = true;
        // 
        // numericUpDown2
        // 
        numericUpDown2.Arithmetic = true;
        mainlayout.SetColumnSpan(numericUpDown2, 2);
        numericUpDown2.Location = new System.Drawing.Point(378, 228);
        numericUpDown2.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
        numericUpDown2.MaximumText = null;
        numericUpDown2.MinimumText = null;
        numericUpDown2.Name = "numericUpDown2";
        numericUpDown2.Size = new System.Drawing.Size(100, 21);
        numericUpDown2.TabIndex = 3;
        // 
        // checkBox16
        // 
        checkBox16.Anchor = AnchorStyles.Right;
        checkBox16.AutoSize = true;
        checkBox16.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        mainlayout.SetColumnSpan(checkBox16, 2);
        checkBox16.Location = new System.Drawing.Point(330, 277);
        checkBox16.Name = "checkBox16";
        checkBox16.Size = new System.Drawing.Size(42, 16);
        checkBox16.TabIndex = 7;
        checkBox16.Text = "NOVRD";
        checkBox16.UseVisualStyleBackColor = true;
        checkBox16.CheckedChanged += new EventHandler(NovrdCheckBox_CheckedChanged);
        // 
        // checkBox15
        // 
        checkBox15.Anchor = AnchorStyles.Right;
        checkBox15.AutoSize = true;
        checkBox15.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        mainlayout.SetColumnSpan(checkBox15, 2);
        checkBox15.Location = new System.Drawing.Point(312, 299);
        checkBox15.Name = "checkBox15";
        checkBox15.Size = new System.Drawing.Size(60, 16);
        checkBox15.TabIndex = 8;
        checkBox15.Text = "SUA";
        checkBox15.UseVisualStyleBackColor = true;
        // 
        // checkBox1
        // 
        checkBox1.Anchor = AnchorStyles.Right;
        checkBox1.AutoSize = true;
        checkBox1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        mainlayout.SetColumnSpan(checkBox1, 2);
        checkBox1.Location = new System.Drawing.Point(300, 343);
        checkBox1.Name = "checkBox1";
        checkBox1.Size = new System.Drawing.Size(72, 16);
        checkBox1.TabIndex = 9;
        checkBox1.Text = "Nolog";
        checkBox1.UseVisualStyleBackColor = true;
        // 
        // checkBox14
        // 
        checkBox14.Anchor = AnchorStyles.Right;
        checkBox14.AutoSize = true;
        checkBox14.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        mainlayout.SetColumnSpan(checkBox14, 2);
        checkBox14.Location = new System.Drawing.Point(312, 365);
        checkBox14.Name = "checkBox14";
        checkBox14.Size = new System.Drawing.Size(60, 16);
        checkBox14.TabIndex = 10;
        checkBox14.Text = "Novlt";
        checkBox14.UseVisualStyleBackColor = true;
        checkBox14.CheckedChanged += new EventHandler(NovltCheckBox_CheckedChanged);
        // 
        // checkBox22
        // 
        checkBox22.Anchor = AnchorStyles.Right;
        checkBox22.AutoSize = true;
        checkBox22.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        mainlayout.SetColumnSpan(checkBox22, 2);
        checkBox22.Location = new System.Drawing.Point(324, 255);
        checkBox22.Name = "checkBox22";
        checkBox22.Size = new System.Drawing.Size(48, 16);
        checkBox22.TabIndex = 2;
        checkBox22.Text = "Linear";
        checkBox22.UseVisualStyleBackColor = true;
        // 
        // checkBox19
        // 
        checkBox19.Anchor = AnchorStyles.Right;
        checkBox19.AutoSize = true;
        checkBox19.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        mainlayout.SetColumnSpan(checkBox19, 2);
        checkBox19.Location = new System.Drawing.Point(324, 230);
        checkBox19.Name = "checkBox19";
        checkBox19.Size = new System.Drawing.Size(48, 16);
        checkBox19.TabIndex = 2;
        checkBox19.Text = "Scaled";
        checkBox19.UseVisualStyleBackColor = true;
        checkBox19.CheckedChanged += new EventHandler(checkBox19_CheckedChanged);
        // 
        // checkBox23
        // 
        checkBox23.Anchor = AnchorStyles.Right;
        checkBox23.AutoSize = true;
        checkBox23.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        checkBox23.Location = new System.Drawing.Point(431, 821);
        checkBox23.Name = "checkBox23";
        checkBox23.Size = new System.Drawing.Size(72, 16);
        checkBox23.TabIndex = 80;
        checkBox23.Text = "Accumulate";
        checkBox23.UseVisualStyleBackColor = true;
        // 
        // label36
        // 
        label36.Anchor = AnchorStyles.Right;
        label36.AutoSize = true;
        label36.Location = new System.Drawing.Point(319, 391);
        label36.Name = "label36";
        label36.Size = new System.Drawing.Size(53, 12);
        label36.TabIndex = 67;
        label36.Text = "Sampling";
        // 
        // comboBox32
        // 
        comboBox32.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBox32.FormattingEnabled = true;
        comboBox32.Location = new System.Drawing.Point(378, 387);
        comboBox32.Name = "comboBox32";
        comboBox32.Size = new System.Drawing.Size(100, 20);
        comboBox32.TabIndex = 5;
        // 
        // label30
        // 
        label30.Anchor = AnchorStyles.Right;
        label30.AutoSize = true;
        label30.Location = new System.Drawing.Point(343, 417);
        label30.Name = "label30";
        label30.Size = new System.Drawing.Size(29, 12);
        label30.TabIndex = 67;
        label30.Text = "Type";
        // 
        // comboBox9
        // 
        comboBox9.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBox9.FormattingEnabled = true;
        comboBox9.Location = new System.Drawing.Point(378, 413);
        comboBox9.Name = "comboBox9";
        comboBox9.Size = new System.Drawing.Size(100, 20);
        comboBox9.TabIndex = 5;
        // 
        // label7
        // 
        label7.Anchor = AnchorStyles.Right;
        label7.AutoSize = true;
        label7.Location = new System.Drawing.Point(426, 777);
        label7.Name = "label7";
        label7.Size = new System.Drawing.Size(77, 12);
        label7.TabIndex = 67;
        label7.Text = "Output Dipsly";
        // 
        // comboBox28
        // 
        comboBox28.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBox28.FormattingEnabled = true;
        comboBox28.Location = new System.Drawing.Point(509, 773);
        comboBox28.Name = "comboBox28";
        comboBox28.Size = new System.Drawing.Size(100, 20);
        comboBox28.TabIndex = 5;
        // 
        // checkBox18
        // 
        checkBox18.Anchor = AnchorStyles.Right;
        checkBox18.AutoSize = true;
        checkBox18.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        checkBox18.Location = new System.Drawing.Point(44, 749);
        checkBox18.Name = "checkBox18";
        checkBox18.Size = new System.Drawing.Size(66, 16);
        checkBox18.TabIndex = 6;
        checkBox18.Text = "Unipolar";
        checkBox18.UseVisualStyleBackColor = true;
        // 
        // checkBox7
        // 
        checkBox7.Anchor = AnchorStyles.Right;
        checkBox7.AutoSize = true;
        checkBox7.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        checkBox7.Location = new System.Drawing.Point(14, 723);
        checkBox7.Name = "checkBox7";
        checkBox7.Size = new System.Drawing.Size(96, 16);
        checkBox7.TabIndex = 5;
        checkBox7.Text = "HI Change Event";
        checkBox7.UseVisualStyleBackColor = true;
        // 
        // checkBox8
        // 
        checkBox8.Anchor = AnchorStyles.Right;
        checkBox8.AutoSize = true;
        checkBox8.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        checkBox8.Location = new System.Drawing.Point(14, 696);
        checkBox8.Name = "checkBox8";
        checkBox8.Size = new System.Drawing.Size(96, 16);
        checkBox8.TabIndex = 4;
        checkBox8.Text = "LO Change Event";
        checkBox8.UseVisualStyleBackColor = true;
        // 
        // checkBox9
        // 
        checkBox9.Anchor = AnchorStyles.Right;
        checkBox9.AutoSize = true;
        checkBox9.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        checkBox9.Location = new System.Drawing.Point(14, 669);
        checkBox9.Name = "checkBox9";
        checkBox9.Size = new System.Drawing.Size(96, 16);
        checkBox9.TabIndex = 3;
        checkBox9.Text = "PNIV Change Event";
        checkBox9.UseVisualStyleBackColor = true;
        checkBox9.CheckedChanged += new EventHandler(PnivCheckBox_CheckedChanged);
        // 
        // signalName
        // 
        signalName.Anchor = AnchorStyles.Right;
        signalName.AutoSize = true;
        signalName.Location = new System.Drawing.Point(319, 27);
        signalName.Name = "signalName";
        signalName.Size = new System.Drawing.Size(53, 12);
        signalName.TabIndex = 81;
        signalName.Text = "";
        // 
        // comboBox13
        // 
        mainlayout.SetColumnSpan(comboBox13, 2);
        comboBox13.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBox13.FormattingEnabled = true;
        comboBox13.Location = new System.Drawing.Point(378, 23);
        comboBox13.Name = "comboBox13";
        comboBox13.Size = new System.Drawing.Size(150, 20);
        comboBox13.TabIndex = 82;
        comboBox13.SelectedIndexChanged += new EventHandler(comboBox13_SelectedIndexChanged);
        // 
        // label10
        // 
        label10.Anchor = AnchorStyles.Right;
        label10.AutoSize = true;
        label10.Location = new System.Drawing.Point(57, 515);
        label10.Name = "label10";
        label10.Size = new System.Drawing.Size(53, 12);
        label10.TabIndex = 83;
        label10.Text = "Voltage(mV)";
        // 
        // label12
        // 
        label12.Anchor = AnchorStyles.Right;
        label12.AutoSize = true;
        label12.Location = new System.Drawing.Point(462, 515);
        label12.Name = "label12";
        label12.Size = new System.Drawing.Size(41, 12);
        label12.TabIndex = 84;
        label12.Text = "Supply";
        // 
        // comboBox14
        // 
        comboBox14.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBox14.FormattingEnabled = true;
        comboBox14.Location = new System.Drawing.Point(116, 511);
        comboBox14.Name = "comboBox14";
        comboBox14.Size = new System.Drawing.Size(150, 20);
        comboBox14.TabIndex = 85;
        // 
        // comboBox6
        // 
        comboBox6.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBox6.FormattingEnabled = true;
        comboBox6.Location = new System.Drawing.Point(509, 511);
        comboBox6.Name = "comboBox6";
        comboBox6.Size = new System.Drawing.Size(150, 20);
        comboBox6.TabIndex = 86;
        // 
        // labelgeneral
        // 
        labelgeneral.BackColor = System.Drawing.Color.Silver;
        labelgeneral.Dock = DockStyle.Top;
        labelgeneral.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        labelgeneral.Location = new System.Drawing.Point(0, 0);
        labelgeneral.Name = "labelgeneral";
        labelgeneral.Size = new System.Drawing.Size(662, 21);
        labelgeneral.TabIndex = 0;
        labelgeneral.Text = StringDecoder.GetString(1914259828);
        labelgeneral.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // SignalConfigControl
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        AutoScaleMode = AutoScaleMode.Font;
        AutoSize = true;
        AutoSizeMode = AutoSizeMode.GrowAndShrink;
        Controls.Add(mainlayout);
        Controls.Add(labelgeneral);
        DoubleBuffered = true;
        Name = "SignalConfigControl";
        Size = new System.Drawing.Size(662, 877);
        Load += new EventHandler(SignalConfigControl_Load);
        Validated += new EventHandler(SignalConfigControl_Validated);
        mainlayout.ResumeLayout(false);
        mainlayout.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(numericUpDown1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(numericUpDown3)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(numericUpDown5)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(numericUpDown2)).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion
}
