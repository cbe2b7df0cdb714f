/*
 * Tests whether a type is a constructed form of the stored genericListType. Non-generic types
 * return false without calling GetGenericTypeDefinition, which would throw for them.
 */
using System;

internal static class TypeChecks
{
    public static readonly Type primaryType;

    public static readonly Type genericListType;

    public static readonly Type secondaryType;

    public static readonly Type tertiaryType;

    public static bool IsGenericListType(Type p)
    {
        if (!p.IsGenericType)
        {
            return false;
        }
        return p.GetGenericTypeDefinition() == TypeChecks.genericListType;
    }
}
