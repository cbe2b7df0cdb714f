/*
 * Base for nodes that report IsUnsupported as true and reject any read or write of Value with
 * InvalidOperationException.
 */
using System;

internal abstract class UnsupportedValue : ValueNode
{
    public override object Value
    {
        get
        {
            throw new InvalidOperationException();
        }
        set
        {
            throw new InvalidOperationException();
        }
    }

    public override bool IsUnsupported
    {
        get
        {
            return true;
        }
    }
}
