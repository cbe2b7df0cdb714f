using System.Linq;
using System.Windows.Forms;
using Xunit;

public class StartupTests
{
    [Fact]
    public void MainWindowIsAnMdiContainerWithItsWindowMenuAsTheWindowList()
    {
        using (MainForm form = new MainForm())
        {
            Assert.True(form.IsMdiContainer);
            Assert.NotNull(form.MainMenuStrip);
            ToolStripMenuItem window = form.MainMenuStrip.MdiWindowListItem;
            Assert.NotNull(window);
            Assert.Contains(window, form.MainMenuStrip.Items.Cast<ToolStripItem>());
        }
    }
}
