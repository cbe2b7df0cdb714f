/*
 * Edits the button settings through ten fixed rows. Each row pairs an entry of buttonOptions with
 * either the primary or the secondary button group, and GetValue and SetValue turn the row number
 * into a group-level value or a slot. One-touch call rows are added once per call in the primary
 * group, and their controls are kept in three parallel lists. Reload fills every control from
 * freshly fetched settings. On Validated, only shown rows are written, and one-touch calls are
 * written only when the model supports them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelratix.Windows.Forms;

/// <summary>
/// The button settings: each button's value pair, the secondary set's buttons and the one-touch
/// calls, each shown when the model has it.
/// </summary>
public sealed class SchedulePanel : UserControl
{
    private Project project;
    private ProjectOptions options;
    private FeatureSupport support;
    private ButtonSettingsData settings;
    private TableLayoutPanel tlpMain;
    // Rows 0-5 are the primary set's main button and slots 0-4, rows 6-9 the secondary set's.
    private ButtonOption[] buttonOptions;
    /// <summary>
    /// These arrays are indexed by row in the same order as buttonOptions and the captions in
    /// InitializeComponent.
    /// </summary>
    private ExNumericUpDown[] nudFirst = new ExNumericUpDown[10];
    private ExNumericUpDown[] nudSecond = new ExNumericUpDown[10];
    /// <summary>
    /// These three lists stay parallel, with one entry per call in the order the primary group
    /// enumerates them. Reload and SaveData index them by that position.
    /// </summary>
    private List<ExNumericUpDown> nudCallIds = new List<ExNumericUpDown>();
    private List<ComboBox> cbCallTypes = new List<ComboBox>();
    private List<ExNumericUpDown> nudSlots = new List<ExNumericUpDown>();

    internal SchedulePanel(ref Project project)
    {
        this.project = project;
        options = project.GetData().GetOptions();
        support = project.GetData().GetOptions();
        // The order sets the row mapping: entries 0-5 belong to the primary group and 6-9 to the
        // secondary group. GetValue, SetValue and the captions all rely on it.
        buttonOptions = new ButtonOption[]
        {
            options.GetMainOption(), options.GetOption0(), options.GetOption1(), options.GetOption2(),
            options.GetOption3(), options.GetOption4(), options.GetSecondaryMainOption(),
            options.GetSecondaryOption0(), options.GetSecondaryOption1(), options.GetSecondaryOption2()
        };
        // This runs last because InitializeComponent calls IsShown, which needs buttonOptions and
        // support to be set.
        InitializeComponent();
    }

    /// <summary>
    /// The editor calls this on each selection of the node, so the page shows the current data.
    /// </summary>
    public void Reload()
    {
        settings = project.GetData().GetButtonSettings();
        // Every row is loaded, hidden ones included, but SaveData writes back only the shown rows.
        for (int row = 0; row < buttonOptions.Length; row++)
        {
            nudFirst[row].Value = GetValue(row, false);
            nudSecond[row].Value = GetValue(row, true);
        }
        int index = 0;
        // The position counter assumes the group yields the same calls as when the controls were
        // built.
        foreach (OneTouchCallConfig call in settings.GetPrimaryButtons())
        {
            nudCallIds[index].Value = call.GetCallId();
            // The combo items are the enum values added in InitializeComponent, so the selection
            // matches by value.
            cbCallTypes[index].SelectedItem = call.GetCallType();
            nudSlots[index].Value = call.GetSlotNumber();
            index++;
        }
    }

    private void SchedulePanel_Validated(object sender, EventArgs e)
    {
        SaveData();
    }

    private void SaveData()
    {
        // The settings are null until Reload has run, and nothing is saved before that.
        if (settings == null)
        {
            return;
        }
        for (int row = 0; row < buttonOptions.Length; row++)
        {
            // Hidden rows are skipped, so their stored values stay as they were.
            if (!IsShown(row))
                continue;
            SetValue(row, false, (int)nudFirst[row].Value);
            if (buttonOptions[row].HasSecondValue())
                SetValue(row, true, (int)nudSecond[row].Value);
        }
        // Returning here leaves the one-touch calls untouched on models without them.
        if (!support.HasOneTouchCalls())
        {
            return;
        }
        int index = 0;
        foreach (OneTouchCallConfig call in settings.GetPrimaryButtons())
        {
            call.SetCallId((int)nudCallIds[index].Value);
            call.SetCallType((OneTouchCallTypes)cbCallTypes[index].SelectedItem);
            call.SetSlotNumber((int)nudSlots[index].Value);
            index++;
        }
    }

    /// <summary>
    /// The secondary set's rows exist only with HasAltGroup.
    /// </summary>
    private bool IsShown(int row)
    {
        // Rows below 6 belong to the primary set and need only an enabled option.
        return buttonOptions[row].IsEnabled() && (row < 6 || support.HasAltGroup());
    }

    private int GetValue(int row, bool second)
    {
        ButtonGroup group = row < 6 ? settings.GetPrimaryButtons() : settings.GetSecondaryButtons();
        // For example, row 0 gives slot -1, the primary group's own value, and row 3 gives slot 2.
        // Row 6 gives -1 for the secondary main button, and row 9 gives slot 2 of the secondary
        // group.
        int slot = row < 6 ? row - 1 : row - 7;
        if (slot < 0)
            return second ? group.GetSecondaryValue() : group.GetPrimaryValue();
        return second ? group[slot].GetSecondaryValue() : group[slot].GetPrimaryValue();
    }

    private void SetValue(int row, bool second, int value)
    {
        ButtonGroup group = row < 6 ? settings.GetPrimaryButtons() : settings.GetSecondaryButtons();
        int slot = row < 6 ? row - 1 : row - 7;
        // The same row-to-slot mapping as GetValue applies here: a negative slot sets the group's
        // own value.
        if (slot < 0 && second)
            group.SetSecondValue(value);
        else if (slot < 0)
            group.SetFirstValue(value);
        else if (second)
            group[slot].SetSecondValue(value);
        else
            group[slot].SetFirstValue(value);
    }

    /// <summary>
    /// The ten captions line up with buttonOptions. A row's second box is visible only when that
    /// row is shown and its option has a second value.
    /// </summary>
    private void InitializeComponent()
    {
        tlpMain = PanelLayout.Init(this, "SchedulePanel", "Buttons");
        string[] captions =
        {
            "Main button", "Button 1", "Button 2", "Button 3", "Button 4", "Button 5",
            "Second main button", "Second button 1", "Second button 2", "Second button 3"
        };
        for (int row = 0; row < captions.Length; row++)
        {
            nudFirst[row] = PanelLayout.Number("nudButton" + row + "First", 255);
            nudSecond[row] = PanelLayout.Number("nudButton" + row + "Second", 255);
            PanelLayout.AddRow(tlpMain, captions[row], IsShown(row), nudFirst[row], nudSecond[row]);
            nudSecond[row].Visible = IsShown(row) && buttonOptions[row].HasSecondValue();
        }
        int index = 0;
        foreach (OneTouchCallConfig call in project.GetData().GetButtonSettings().GetPrimaryButtons())
        {
            index++;
            ExNumericUpDown nudCallId = PanelLayout.Number("nudCallId" + index, 16777215);
            ComboBox cbCallType = PanelLayout.Choice("cbCallType" + index);
            foreach (OneTouchCallTypes type in Enum.GetValues(typeof(OneTouchCallTypes)))
            {
                cbCallType.Items.Add(type);
            }
            ExNumericUpDown nudSlot = PanelLayout.Number("nudSlot" + index, 255);
            nudCallIds.Add(nudCallId);
            cbCallTypes.Add(cbCallType);
            nudSlots.Add(nudSlot);
            PanelLayout.AddRow(tlpMain, "One-touch call " + index, support.HasOneTouchCalls(), nudCallId, cbCallType);
            PanelLayout.AddRow(tlpMain, "One-touch slot " + index, support.HasOneTouchCalls(), nudSlot);
        }
        Validated += new EventHandler(SchedulePanel_Validated);
    }
}
