using System;
using System.Windows.Forms;
using Pelratix.Windows.Forms;

/// <summary>
/// One MDC entry: its ID and its values, each shown when the model has it. Only the current
/// entry is kept; its edits are written back when focus leaves the page.
/// </summary>
public sealed class CallPanel : UserControl
{
    // The values in the order the export writes them, with the flag that shows each and the
    // setter the reader uses for it (GetFieldNN and SetFieldNN go with flag HasFieldNN).
    private static readonly Func<MdcEntry, decimal>[] Getters =
    {
        e => e.GetField13(), e => e.GetField11(), e => e.GetField10(),
        e => e.GetField09(), e => e.GetField12(), e => e.GetField07(),
        e => e.GetField16(), e => e.GetField04(), e => e.GetField14(),
        e => e.GetField17(), e => e.GetField08(), e => e.GetField05(),
        e => e.GetField06(), e => e.GetField15()
    };

    private static readonly Action<MdcEntry, decimal>[] Setters =
    {
        (e, v) => e.SetField13((int)v), (e, v) => e.SetField11((int)v), (e, v) => e.SetField10((int)v),
        (e, v) => e.SetField09((int)v), (e, v) => e.SetField12(v), (e, v) => e.SetField07((int)v),
        (e, v) => e.SetField16((int)v), (e, v) => e.SetField04((int)v), (e, v) => e.SetField14((int)v),
        (e, v) => e.SetField17((int)v), (e, v) => e.SetField08((int)v), (e, v) => e.SetField05((int)v),
        (e, v) => e.SetField06((int)v), (e, v) => e.SetField15((int)v)
    };

    private Project project;
    private bool[] shown;
    private MdcEntry mEntry;
    private TableLayoutPanel tlpMain;
    private TextBox tbId;
    private ExNumericUpDown[] nudValues = new ExNumericUpDown[14];

    internal CallPanel(ref Project project)
    {
        this.project = project;
        DefaultFeatureSet features = project.GetData().GetOptions();
        shown = new bool[]
        {
            features.HasField13(), features.HasField11(), features.HasField10(),
            features.HasField09(), features.HasField12(), features.HasField07(),
            features.HasField16(), features.HasField04(), features.HasField14(),
            features.HasField17(), features.HasField08(), features.HasField05(),
            features.HasField06(), features.HasField15()
        };
        InitializeComponent();
    }

    public void SetEntry(MdcEntry entry)
    {
        mEntry = entry;
        tbId.Text = entry.ID.ToString();
        for (int i = 0; i < nudValues.Length; i++)
        {
            nudValues[i].Value = Getters[i](entry);
        }
    }

    private void CallPanel_Validated(object sender, EventArgs e)
    {
        if (mEntry == null)
        {
            return;
        }
        for (int i = 0; i < nudValues.Length; i++)
        {
            if (shown[i])
                Setters[i](mEntry, nudValues[i].Value);
        }
    }

    private void InitializeComponent()
    {
        tlpMain = PanelLayout.Init(this, "CallPanel", "MDC entry");
        tbId = PanelLayout.Value("tbId");
        PanelLayout.AddRow(tlpMain, "ID", true, tbId);
        for (int i = 0; i < nudValues.Length; i++)
        {
            nudValues[i] = PanelLayout.Number("nudValue" + (i + 1).ToString("00"), 65535);
            PanelLayout.AddRow(tlpMain, "Value " + (i + 1), shown[i], nudValues[i]);
        }
        Validated += new EventHandler(CallPanel_Validated);
    }
}
