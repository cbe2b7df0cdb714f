// Temporary stand-in until issue 3 brings src/StringDecoder.cs into the build.
internal static partial class StringDecoder { public static string GetString(int id) { throw new System.NotImplementedException(); } }
