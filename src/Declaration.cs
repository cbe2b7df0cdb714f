/*
 * Holds the description of one named declaration: required and read-only flags, a default value,
 * parameter and result arrays and a return value. Each is stored and returned as given through
 * paired getters and setters, with no checks and no copying of the arrays. As a ResultSource it
 * reports ResultKind.Name whatever its fields hold.
 */
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

internal sealed class Declaration : ResultSource
{
    private bool required;
    private bool readOnly;
    private DeclarationValue defaultValue;
    private string name;
    private DeclarationValue[] parameters;
    private DeclarationValue[] results;
    private DeclarationValue returnValue;

    public bool GetRequired()
    {
        return required;
    }

    public void SetRequired(bool value)
    {
        required = value;
    }

    public bool GetReadOnly()
    {
        return readOnly;
    }

    public void SetReadOnly(bool value)
    {
        readOnly = value;
    }

    public DeclarationValue GetDefault()
    {
        return defaultValue;
    }

    public void SetDefault(DeclarationValue value)
    {
        defaultValue = value;
    }

    public string GetName()
    {
        return name;
    }

    public void SetName(string value)
    {
        name = value;
    }

    public DeclarationValue[] GetParameters()
    {
        return parameters;
    }

    public void SetParameters(DeclarationValue[] value)
    {
        parameters = value;
    }

    public DeclarationValue[] GetResults()
    {
        return results;
    }

    public void SetResults(DeclarationValue[] value)
    {
        results = value;
    }

    public DeclarationValue GetReturn()
    {
        return returnValue;
    }

    public void SetReturn(DeclarationValue value)
    {
        returnValue = value;
    }

    /// <summary>
    /// The kind is fixed, so a declaration whose name was never set still reports Name.
    /// </summary>
    [SpecialName]
    public override ResultKind GetResultKind()
    {
        return ResultKind.Name;
    }
}
