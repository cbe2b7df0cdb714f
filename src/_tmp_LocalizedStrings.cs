// Temporary stand-in until issue 3 brings src/Pelratix/LocalizedStrings.cs into the build.
namespace Pelratix
{
    internal static class LocalizedStrings
    {
        public static string FindTextByCode(int code) { throw new System.NotImplementedException(); }
    }
}
