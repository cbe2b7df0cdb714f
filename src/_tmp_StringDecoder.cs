internal static partial class StringDecoder { public static string GetString(int id) { throw new System.NotImplementedException(); } }
