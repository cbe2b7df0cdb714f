/// <summary>
/// The engine that ResourceCache creates once and shares.
/// </summary>
internal sealed class ScriptEngine
{
}

/// <summary>
/// Wraps the shared engine.
/// </summary>
internal sealed class ScriptHost
{
    private readonly ScriptEngine engine;

    public ScriptHost(ScriptEngine engine)
    {
        this.engine = engine;
    }
}
