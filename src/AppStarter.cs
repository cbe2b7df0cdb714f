using System.Windows.Forms;

/// <summary>
/// Starts the message loop on the main window; called by Startup.Main.
/// </summary>
internal static class AppStarter
{
    public static void Run()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        Application.Run(new MainForm());
    }
}
