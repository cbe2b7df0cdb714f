using System.Xml.Serialization;
using System.Runtime.CompilerServices;

/// <summary>
/// A plain holder for a declaration: its name, flags, default value, parameters, results and return
/// value. The setters store the arrays without copying them.
/// </summary>
internal sealed class Declaration : ResultSource
{
    private bool required;
    private bool readOnly;
    private jm defaultValue;
    private string name;
    private jm[] parameters;
    private jm[] results;
    private jm returnValue;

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

    public jm GetDefault()
    {
        return defaultValue;
    }

    public void SetDefault(jm value)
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

    public jm[] GetParameters()
    {
        return parameters;
    }

    public void SetParameters(jm[] value)
    {
        parameters = value;
    }

    public jm[] GetResults()
    {
        return results;
    }

    public void SetResults(jm[] value)
    {
        results = value;
    }

    public jm GetReturn()
    {
        return returnValue;
    }

    public void SetReturn(jm value)
    {
        returnValue = value;
    }

    [SpecialName]
    public override ResultValue __n3fcff390b19bacb45eb02d51()
    {
        return ResultValue.Name;
    }
}
