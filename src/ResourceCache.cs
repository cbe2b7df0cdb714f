using System.IO;

internal sealed class ResourceCache
{
	private static ScriptEngine _sharedEngine = null;
	[System.ThreadStatic()]
	private static Stream _embeddedStream = null;

	/// <summary>
	/// Synchronized makes the create-once check atomic. Each call returns a new host that wraps the
	/// one shared engine.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public static ScriptHost GetSharedEngineHost()
	{
		if (_sharedEngine != null)
		{
			return new ScriptHost(_sharedEngine);
		}
		_sharedEngine = new ScriptEngine();
		return new ScriptHost(_sharedEngine);
	}

	/// <summary>
	/// The stream is cached per thread, so each thread opens its own stream and reuses it on later
	/// calls from its start; a stream that was disposed is opened again.
	/// </summary>
	public static Stream OpenEmbeddedStream()
	{
		if (_embeddedStream != null && _embeddedStream.CanSeek)
		{
			_embeddedStream.Position = 0;
			return _embeddedStream;
		}

		_embeddedStream = typeof(ResourceCache).Assembly.GetManifestResourceStream("4752062fa09c4ab3b7dbb02af0263f69");
		return _embeddedStream;
	}
}
