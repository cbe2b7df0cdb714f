/*
 * Tests that closing the ID writer while its background write is still running is cancelled, and
 * that the project's next radio ID stays as it was. The editor, current ID and worker are put into
 * private fields by reflection, and the closing handler is invoked directly.
 */
using System.ComponentModel;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Pelratix;
using Pelratix.App.BaseClass.Datas;
using Xunit;

public class RadioTests
{
    /// <summary>
    /// Sets a private instance field by name; a missing name throws because GetField returns null.
    /// </summary>
    private static void SetField(object target, string name, object value)
    {
        target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);
    }

    [Fact]
    public void ClosingTheIdWriterDuringAWriteIsRefusedAndKeepsTheNextId()
    {
        ProductModel model = new ProductModel("Test", "T1", "TP", new[] { new Dimensions(1, 0) });
        Project project = Project.Create(model, new Dimensions(1, 0), true);
        GeneralSettingsData settings = project.GetData().GetGeneralSettings();
        settings.RadioId(6);
        ProjectEditorForm editor = new ProjectEditorForm(null);
        SetField(editor, "mProject", project);

        using (ManualResetEvent release = new ManualResetEvent(false))
        using (IdWriterForm form = new IdWriterForm())
        {
            // The worker blocks on the event, so it is still busy when the closing handler runs.
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += (sender, e) => release.WaitOne();
            worker.RunWorkerAsync();
            form.SetMode(WriteMode.Write);
            SetField(form, "editor", editor);
            // The current ID 5 differs from the project's RadioId 6, so a change made by the close
            // would show in the final assertion.
            SetField(form, "idCurrent", 5);
            SetField(form, "backgroundWorkerExecute", worker);

            FormClosingEventArgs closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
            typeof(IdWriterForm).GetMethod("FormCopyMemory_FormClosing", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { form, closing });
            // The worker is released before the assertions, so its thread ends even when an
            // assertion fails.
            release.Set();
            Assert.True(closing.Cancel);
            Assert.Equal(6, settings.RadioId());
        }
    }
}
