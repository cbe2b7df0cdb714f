using System;
using System.Windows.Forms;

/// <summary>
/// Message boxes over an owner form, shown on its UI thread, so a background worker may call them.
/// </summary>
internal static class MessageHelper
{
    public static DialogResult Show(Form owner, string text, string caption, MessageBoxButtons buttons)
    {
        return Show(owner, text, caption, buttons, MessageBoxIcon.Information);
    }

    public static void Show(Form owner, string text, string caption)
    {
        Show(owner, text, caption, MessageBoxButtons.OK);
    }

    public static void Show(Form owner, string text)
    {
        Show(owner, text, string.Empty);
    }

    public static void ShowWarning(Form owner, string text, string caption)
    {
        Show(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
    }

    public static void ShowWarning(Form owner, string text)
    {
        ShowWarning(owner, text, string.Empty);
    }

    public static void ShowError(Form owner, string text)
    {
        Show(owner, text, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }

    public static void ShowMessage(Form owner, string text)
    {
        Show(owner, text);
    }

    public static void ShowMessageForm(Form owner, string text)
    {
        Show(owner, text);
    }

    private static DialogResult Show(Form owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
    {
        // InvokeRequired is true when the caller is not on the owner's thread. A null owner shows
        // an unowned box on the calling thread.
        if (owner != null && owner.InvokeRequired)
        {
            Func<DialogResult> show = () => MessageBox.Show(owner, text, caption, buttons, icon);
            // Invoke blocks the worker until the box is closed. It returns the lambda's
            // DialogResult as an object, so the cast unboxes the user's choice.
            return (DialogResult)owner.Invoke(show);
        }
        return MessageBox.Show(owner, text, caption, buttons, icon);
    }
}
