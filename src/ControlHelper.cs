using System.Drawing;
using System.Windows.Forms;

using Pelratix.App.Properties;

/// <summary>
/// The saved user font and applying it to controls.
/// </summary>
internal static class ControlHelper
{
    /// <summary>
    /// The font saved in the user settings.
    /// </summary>
    public static Font LoadDefaultFont()
    {
        return Settings.Default.CurFont;
    }

    /// <summary>
    /// Sets the saved font on every control of the collection and, recursively, on their children.
    /// </summary>
    public static void ChangeFont(Control.ControlCollection controls)
    {
        Font font = LoadDefaultFont();
        foreach (Control control in controls)
        {
            control.Font = font;
            ChangeFont(control.Controls);
        }
    }
}
