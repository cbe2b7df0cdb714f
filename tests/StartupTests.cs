/*
 * Tests the main window's startup state: it is an MDI container whose menu strip names its Window
 * menu as the window list, and the project and radio commands stay disabled while no editor is
 * active. Each test creates and disposes its own MainForm.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

// Windows Forms under Mono is not thread-safe: the test classes run one at a time on one display.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StartupTests
{
    [Fact]
    public void MainWindowIsAnMdiContainerWithItsWindowMenuAsTheWindowList()
    {
        using (MainForm form = new MainForm())
        {
            Assert.True(form.IsMdiContainer);
            Assert.NotNull(form.MainMenuStrip);
            // The window list item must be one of the strip's top-level items, not a nested one.
            ToolStripMenuItem window = form.MainMenuStrip.MdiWindowListItem;
            Assert.NotNull(window);
            Assert.Contains(window, form.MainMenuStrip.Items.Cast<ToolStripItem>());
        }
    }

    [Fact]
    public void CommandsOnAProjectAreDisabledWithoutAnActiveEditor()
    {
        using (MainForm form = new MainForm())
        {
            ToolStripMenuItem file = (ToolStripMenuItem)form.MainMenuStrip.Items["menuFile"];
            ToolStripMenuItem radio = (ToolStripMenuItem)form.MainMenuStrip.Items["menuRadio"];
            // Both menus are opened before the checks, so the states set when a menu opens are the
            // ones tested.
            file.ShowDropDown();
            radio.ShowDropDown();
            foreach (string name in new[] { "menuFileSave", "menuFileSaveAs", "menuFileExport", "menuFileClose" })
            {
                Assert.False(file.DropDownItems[name].Enabled, name);
            }
            Assert.False(radio.DropDownItems["menuRadioRead"].Enabled);
            Assert.False(radio.DropDownItems["menuRadioWrite"].Enabled);
            // New, Open and Import need no open project and stay enabled.
            Assert.True(file.DropDownItems["menuFileNew"].Enabled);
            Assert.True(file.DropDownItems["menuFileOpen"].Enabled);
            Assert.True(file.DropDownItems["menuFileImport"].Enabled);
        }
    }
}
