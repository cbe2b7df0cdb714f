using System;

/// <summary>
/// Who called StringDecoder's static constructor.
/// </summary>
[Flags]
internal enum ci
{
    Hack = 1,
    Unknow = 2,
    Assembly = 4,
    Manager = 8
}
