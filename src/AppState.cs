/// <summary>
/// State shared by all editors: the clipboard of copied zones and channels.
/// </summary>
internal sealed class AppState
{
    private static readonly AppState current = new AppState();

    private ClipboardMode clipboardMode;

    private object clipboardData;

    public static AppState GetCurrent()
    {
        return current;
    }

    public object GetClipboardData()
    {
        return clipboardData;
    }

    public ClipboardMode GetClipboardMode()
    {
        return clipboardMode;
    }

    public void SetClipboard(ClipboardMode mode, object data)
    {
        clipboardMode = mode;
        clipboardData = data;
    }
}
