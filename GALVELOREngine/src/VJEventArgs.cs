/*
 * Two kinds of event arguments. The state change classes hold a single enum value. Every other
 * class derives from NativeEventArgs<T>, which copies the native struct in its constructor, and
 * each subclass only passes its pointer to that base. Handlers therefore work with a copy, which
 * can be kept after the native call has returned.
 */
using System;

namespace GALVELOR.Engine
{
	public class EngineStateChangeEventArgs : EventArgs
	{
		/// <summary>
		/// Set once in the constructor and never changed.
		/// </summary>
		private readonly EngineStateChange m_state;

		public EngineStateChangeEventArgs(EngineStateChange state)
		{
			m_state = state;
		}

		public EngineStateChange State
		{
			get { return m_state; }
		}
	}

	public class ReaderStateChangeEventArgs : EventArgs
	{
		private readonly ReaderStateChange m_state;

		public ReaderStateChangeEventArgs(ReaderStateChange state)
		{
			m_state = state;
		}

		public ReaderStateChange State
		{
			get { return m_state; }
		}
	}

	/// <summary>
	/// Event args built from a native event struct. The struct is copied, because the pointer is
	/// valid only while the native callback runs.
	/// </summary>
	public abstract class NativeEventArgs<T> : EventArgs where T : unmanaged
	{
		/// <summary>
		/// The unmanaged constraint allows a T* pointer to be taken to this struct.
		/// </summary>
		private readonly T m_native;

		protected unsafe NativeEventArgs(T* e)
		{
			// Dereferencing the pointer copies the whole struct into this field, so later reads
			// never go back to native memory.
			m_native = *e;
		}

		public T Native
		{
			// T is a struct, so each read returns a copy, and changing it leaves the stored value
			// unchanged.
			get { return m_native; }
		}
	}

	/// <summary>
	/// The native struct has the same simple name, so it is written with its full vj.engine name.
	/// </summary>
	public class AudioDataEventArgs : NativeEventArgs<vj.engine.AudioDataEventArgs>
	{
		public unsafe AudioDataEventArgs(vj.engine.AudioDataEventArgs* e) : base(e) { }
	}

	public class FrameDataEventArgs : NativeEventArgs<vj.engine.FrameDataEventArgs>
	{
		public unsafe FrameDataEventArgs(vj.engine.FrameDataEventArgs* e) : base(e) { }
	}

	public class FrameFeaturesDataEventArgs : NativeEventArgs<vj.engine.FrameFeaturesDataEventArgs>
	{
		public unsafe FrameFeaturesDataEventArgs(vj.engine.FrameFeaturesDataEventArgs* e) : base(e) { }
	}

	public class PowerEventArgs : NativeEventArgs<vj.engine.PowerEventArgs>
	{
		public unsafe PowerEventArgs(vj.engine.PowerEventArgs* e) : base(e) { }
	}

	public class StartOfSilenceEventArgs : NativeEventArgs<vj.engine.StartOfSilenceEventArgs>
	{
		public unsafe StartOfSilenceEventArgs(vj.engine.StartOfSilenceEventArgs* e) : base(e) { }
	}

	public class StartOfSpeechEventArgs : NativeEventArgs<vj.engine.StartOfSpeechEventArgs>
	{
		public unsafe StartOfSpeechEventArgs(vj.engine.StartOfSpeechEventArgs* e) : base(e) { }
	}

	public class PatternDataEventArgs : NativeEventArgs<vj.engine.PatternDataEventArgs>
	{
		public unsafe PatternDataEventArgs(vj.engine.PatternDataEventArgs* e) : base(e) { }
	}

	public class VowelSoundEventArgs : NativeEventArgs<vj.engine.VowelSoundEventArgs>
	{
		public unsafe VowelSoundEventArgs(vj.engine.VowelSoundEventArgs* e) : base(e) { }
	}

	public class DiscSoundEventArgs : NativeEventArgs<vj.engine.DiscSoundEventArgs>
	{
		public unsafe DiscSoundEventArgs(vj.engine.DiscSoundEventArgs* e) : base(e) { }
	}

	public class MotionDataEventArgs : NativeEventArgs<vj.engine.MotionDataEventArgs>
	{
		public unsafe MotionDataEventArgs(vj.engine.MotionDataEventArgs* e) : base(e) { }
	}
}
