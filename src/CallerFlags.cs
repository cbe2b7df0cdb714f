using System;

/// <summary>
/// Who called StringDecoder's static constructor.
/// </summary>
[Flags]
internal enum CallerFlags
{
    Hack = 1,
    Unknown = 2,
    Assembly = 4,
    Manager = 8
}
