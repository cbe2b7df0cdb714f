/*
 * Converts between a Type and a stack of TypeSpec entries describing its array, by-ref and pointer
 * wrappers. GetTypeSpecs peels the wrappers off a Type object, ParseTypeSpecs reads by-ref and
 * pointer marks off the end of a type name, and ApplyTypeSpecs wraps a base type again with the
 * entries in the order SpecStack pops them.
 */
using System;
using System.Text;

internal static class TypeSpecHelper
{
    /// <summary>
    /// Strips every layer, so int[]&amp; goes to int[] and then to int; a type with no such layer
    /// comes back unchanged.
    /// </summary>
    public static Type GetBaseElementType(Type type)
    {
        while (type.IsByRef || type.IsArray || type.IsPointer)
        {
            type = type.GetElementType();
        }
        return type;
    }

    /// <summary>
    /// Strips at most one layer and never an array's: int** becomes int*, while int[] and int*[]
    /// are returned as they are.
    /// </summary>
    public static Type UnwrapElementType(Type type)
    {
        if (type.HasElementType && !type.IsArray)
        {
            type = type.GetElementType();
        }
        return type;
    }

    public static SpecStack<TypeSpec> GetTypeSpecs(Type type)
    {
        SpecStack<TypeSpec> list = new SpecStack<TypeSpec>();
        // Entries are pushed outermost first: for int*[] the array of rank 1 goes in, then the
        // pointer, and the loop stops at int, which is not itself recorded.
        for (;;)
        {
            if (type.IsArray)
            {
                list.PushItem(new TypeSpec
                {
                    rank = type.GetArrayRank(),
                    kind = TypeSpecKind.Array
                });
            }
            else if (type.IsByRef)
            {
                list.PushItem(new TypeSpec
                {
                    kind = TypeSpecKind.ByRef
                });
            }
            else
            {
                if (!type.IsPointer)
                {
                    break;
                }
                list.PushItem(new TypeSpec
                {
                    kind = TypeSpecKind.Pointer
                });
            }
            type = type.GetElementType();
        }
        return list;
    }

    public static SpecStack<TypeSpec> ParseTypeSpecs(string fullTypeName)
    {
        SpecStack<TypeSpec> list = new SpecStack<TypeSpec>();
        for (;;)
        {
            // Each matched mark removes one trailing character; only ByRef and Pointer entries
            // come from here, and an empty name yields an empty stack.
            if (fullTypeName.EndsWith(StringDecoder.GetString(1914262356), StringComparison.Ordinal))
            {
                list.PushItem(new TypeSpec
                {
                    kind = TypeSpecKind.ByRef
                });
                fullTypeName = fullTypeName.Substring(0, fullTypeName.Length - 1);
                continue;
            }
            if (!fullTypeName.EndsWith(StringDecoder.GetString(1914262364), StringComparison.Ordinal))
            {
                break;
            }
            list.PushItem(new TypeSpec
            {
                kind = TypeSpecKind.Pointer
            });
            fullTypeName = fullTypeName.Substring(0, fullTypeName.Length - 1);
        }
        return list;
    }

    /// <summary>
    /// Empties the given stack as it goes, so it cannot be reused afterwards. Each entry wraps the
    /// type built so far, in the order PopItem hands entries back.
    /// </summary>
    public static Type ApplyTypeSpecs(Type type, SpecStack<TypeSpec> specs)
    {
        while (specs.Count > 0)
        {
            TypeSpec entry = specs.PopItem();
            switch (entry.kind)
            {
                case TypeSpecKind.ByRef:
                    type = type.MakeByRefType();
                    break;
                case TypeSpecKind.Array:
                    // Rank 1 uses MakeArrayType() to get a vector type like int[];
                    // MakeArrayType(1) would give the distinct multidimensional rank-1 type.
                    if (entry.rank == 1)
                    {
                        type = type.MakeArrayType();
                    }
                    else
                    {
                        type = type.MakeArrayType(entry.rank);
                    }
                    break;
                case TypeSpecKind.Pointer:
                    type = type.MakePointerType();
                    break;
            }
        }
        return type;
    }
}
