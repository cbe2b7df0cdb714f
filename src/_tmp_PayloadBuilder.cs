using Pelratix.App.BaseClass.Datas;

// Temporary stand-in while the real PayloadBuilder is written on another branch; deleted at merge.
internal static class PayloadBuilder
{
    internal static byte[] Build(ArchiveEntryRecord info)
    {
        return new byte[0];
    }

    internal static byte[] Build(byte version, object section)
    {
        return new byte[0];
    }

    internal static byte[] Build(byte version, object section, Project project)
    {
        return new byte[0];
    }

    internal static byte[] BuildPassword(string password)
    {
        return new byte[0];
    }
}
