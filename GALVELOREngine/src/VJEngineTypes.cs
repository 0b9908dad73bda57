namespace GALVELOR.Engine
{
	/// <summary>
	/// What the native engine's Reset and InitState report.
	/// </summary>
	public enum VJInitState
	{
		NotInitialized = 0,
		Initialized = 1
	}

	/// <summary>
	/// Mirrors vj.engine.EngineStateChange value for value, since the native value is cast to it.
	/// </summary>
	public enum EngineStateChange
	{
		Stopped = 0,
		Started = 1
	}

	/// <summary>
	/// Mirrors vj.engine.ReaderStateChange value for value, since the native value is cast to it.
	/// </summary>
	public enum ReaderStateChange
	{
		Closed = 0,
		Opened = 1
	}

	public delegate void AttributeChangedHandler();
}
