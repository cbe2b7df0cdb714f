using Pelratix.App.BaseClass.Datas;

// Temporary stand-in while the real KeyStore is written on another branch; deleted at merge.
internal static class KeyStore
{
    internal static bool TryFind(byte[] keyId, out ArchiveEntryRecord entry)
    {
        entry = null;
        return false;
    }

    internal static bool Load(byte[] keyId, out ArchiveEntryRecord entry)
    {
        entry = null;
        return false;
    }

    internal static bool Load(byte version, byte[] block, object target)
    {
        return false;
    }

    internal static bool Load(byte version, byte[] block, SignalTypes type, object target)
    {
        return false;
    }

    internal static bool LoadItem(byte version, byte[] block, object target)
    {
        return false;
    }

    internal static bool LoadAlert(byte version, byte[] block, object target)
    {
        return false;
    }
}
