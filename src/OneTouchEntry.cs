/// <summary>
/// Read-only pairing of a one-touch call type with a name. Both are set in the constructor through
/// private setters and cannot change afterwards.
/// </summary>
public sealed class OneTouchEntry
{
    private Pelratix.App.BaseClass.Datas.OneTouchCallTypes type;

    private string name;

    public OneTouchEntry(Pelratix.App.BaseClass.Datas.OneTouchCallTypes type, string name)
    {
        Type = type;
        Name = name;
    }

    public Pelratix.App.BaseClass.Datas.OneTouchCallTypes Type
    {
        get
        {
            return type;
        }
        private set
        {
            type = value;
        }
    }

    public string Name
    {
        get
        {
            return name;
        }
        private set
        {
            name = value;
        }
    }
}
