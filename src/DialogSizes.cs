/// <summary>
/// Holds six fixed dialog dimensions, each built once in the static constructor and returned
/// unchanged by its matching getter; nothing else in the class assigns these fields.
/// </summary>
internal static class DialogSizes
{
    private static Dimensions largeSize;
    private static Dimensions mediumSize;
    private static Dimensions smallSize;
    private static Dimensions wideSize;
    private static Dimensions maximumSize;
    private static Dimensions defaultSize;

    /// <summary>
    /// Runs once before any getter is used, so every getter returns a value already set here; to
    /// change a size, edit the pair passed here.
    /// </summary>
    static DialogSizes()
    {
        largeSize = new Dimensions(400, 480);
        mediumSize = new Dimensions(350, 390);
        smallSize = new Dimensions(136, 174);
        wideSize = new Dimensions(400, 430);
        maximumSize = new Dimensions(450, 520);
        defaultSize = new Dimensions(430, 480);
    }

    public static Dimensions GetLargeSize()
    {
        return largeSize;
    }

    public static Dimensions GetWideSize()
    {
        return wideSize;
    }

    public static Dimensions GetMediumSize()
    {
        return mediumSize;
    }

    public static Dimensions GetSmallSize()
    {
        return smallSize;
    }

    public static Dimensions GetMaximumSize()
    {
        return maximumSize;
    }

    public static Dimensions GetDefaultSize()
    {
        return defaultSize;
    }
}
