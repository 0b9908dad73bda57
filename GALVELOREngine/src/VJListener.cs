/*
 * An abstract base class that subscribes to thirteen events of an IVJEngineEventGenerator when it
 * is constructed. It forwards each event to a matching protected virtual hook, but only while
 * Enabled is true. Each hook is empty here, so a derived listener overrides only the ones it
 * needs. Enabled starts false, so no hook runs until a caller sets it. Dispose(true) goes through
 * Close, which detaches the same handlers and drops the engine reference.
 */
using System;

namespace GALVELOR.Engine
{
	public abstract class VJListener : IDisposable
	{
		#region Events

		// AttributeChanged
		public event AttributeChangedHandler AttributeChanged;
		/// <summary>
		/// Raises AttributeChanged with no arguments, and the null check skips the call when no
		/// handler is attached. The Enabled setter does not call this, so derived classes decide
		/// when to signal.
		/// </summary>
		protected void SignalAttributeChanged()
		{
			if (AttributeChanged != null)
				AttributeChanged();
		}

		#endregion

		#region Attributes

		private bool _Enabled;
		public bool Enabled
		{
			get { return _Enabled; }
			// OnEnabledChanged runs on every assignment, even when the new value equals the old
			// one. Overrides must therefore tolerate being told the same state twice in a row.
			set
			{
				_Enabled = value;
				OnEnabledChanged(_Enabled);
			}
		}

		#endregion

		#region Construction

		/// <summary>
		/// Set once by the constructor and cleared by Close. The null check in Close depends on
		/// this field, so it also marks whether the listener is still attached.
		/// </summary>
		IVJEngineEventGenerator _VJEngine;

		/// <summary>
		/// A null engine is accepted: then nothing is subscribed, and no callback or hook will ever
		/// run. With a real engine, the engine's event lists hold delegates to this instance and
		/// keep it reachable until it is disposed.
		/// </summary>
		public VJListener(IVJEngineEventGenerator vjEngine)
		{
			_VJEngine = vjEngine;
			// The field is assigned directly rather than through the property. This keeps the
			// virtual OnEnabledChanged from running before a derived constructor's body has
			// executed.
			_Enabled = false;

			if (_VJEngine != null)
			{
				// The subscriptions happen in the base constructor, so an event can arrive before
				// the derived constructor finishes. Because Enabled is still false at that point,
				// such events are dropped before reaching any hook.
				_VJEngine.VJEngineStateChanged += new EventHandler<EngineStateChangeEventArgs>(EngineStateChangedCallback);
				_VJEngine.VJReaderStateChanged += new EventHandler<ReaderStateChangeEventArgs>(ReaderStateChangedCallback);
				_VJEngine.VJAudioDataGenerated += new EventHandler<AudioDataEventArgs>(AudioDataGeneratedCallback);
				_VJEngine.VJAudioFrameGenerated += new EventHandler<FrameDataEventArgs>(AudioFrameGeneratedCallback);
				_VJEngine.VJFrameFeaturesDataGenerated += new EventHandler<FrameFeaturesDataEventArgs>(FrameFeaturesDataGeneratedCallback);
				_VJEngine.VJPowerUpdated += new EventHandler<PowerEventArgs>(PowerUpdatedCallback);
				_VJEngine.VJNoisePowerUpdated += new EventHandler<PowerEventArgs>(NoisePowerUpdatedCallback);
				_VJEngine.VJStartOfSilence += new EventHandler<StartOfSilenceEventArgs>(StartOfSilenceCallback);
				_VJEngine.VJStartOfSpeech += new EventHandler<StartOfSpeechEventArgs>(StartOfSpeechCallback);
				_VJEngine.VJPatternDataGenerated += new EventHandler<PatternDataEventArgs>(PatternDataGeneratedCallback);
				_VJEngine.VJVowelSoundGenerated += new EventHandler<VowelSoundEventArgs>(VowelSoundGeneratedCallback);
				_VJEngine.VJDiscSoundGenerated += new EventHandler<DiscSoundEventArgs>(DiscSoundGeneratedCallback);
				_VJEngine.VJMotionDataGenerated += new EventHandler<MotionDataEventArgs>(MotionDataGeneratedCallback);
			}
		}

		#endregion

		#region Destruction

		/// <summary>
		/// Each -= removes the handler added in the constructor, even though it builds a new
		/// delegate. This works because delegates compare equal when they share target and method.
		/// This list must stay in step with the constructor's list, or any handler left out remains
		/// attached and keeps this instance alive.
		/// </summary>
		void Close()
		{
			if (_VJEngine != null)
			{
				_VJEngine.VJEngineStateChanged -= new EventHandler<EngineStateChangeEventArgs>(EngineStateChangedCallback);
				_VJEngine.VJReaderStateChanged -= new EventHandler<ReaderStateChangeEventArgs>(ReaderStateChangedCallback);
				_VJEngine.VJAudioDataGenerated -= new EventHandler<AudioDataEventArgs>(AudioDataGeneratedCallback);
				_VJEngine.VJAudioFrameGenerated -= new EventHandler<FrameDataEventArgs>(AudioFrameGeneratedCallback);
				_VJEngine.VJFrameFeaturesDataGenerated -= new EventHandler<FrameFeaturesDataEventArgs>(FrameFeaturesDataGeneratedCallback);
				_VJEngine.VJPowerUpdated -= new EventHandler<PowerEventArgs>(PowerUpdatedCallback);
				_VJEngine.VJNoisePowerUpdated -= new EventHandler<PowerEventArgs>(NoisePowerUpdatedCallback);
				_VJEngine.VJStartOfSilence -= new EventHandler<StartOfSilenceEventArgs>(StartOfSilenceCallback);
				_VJEngine.VJStartOfSpeech -= new EventHandler<StartOfSpeechEventArgs>(StartOfSpeechCallback);
				_VJEngine.VJPatternDataGenerated -= new EventHandler<PatternDataEventArgs>(PatternDataGeneratedCallback);
				_VJEngine.VJVowelSoundGenerated -= new EventHandler<VowelSoundEventArgs>(VowelSoundGeneratedCallback);
				_VJEngine.VJDiscSoundGenerated -= new EventHandler<DiscSoundEventArgs>(DiscSoundGeneratedCallback);
				_VJEngine.VJMotionDataGenerated -= new EventHandler<MotionDataEventArgs>(MotionDataGeneratedCallback);

				// After this line a second Close, reached through a repeated Dispose, finds null
				// and does nothing.
				_VJEngine = null;
			}
		}

		#endregion

		#region Methods

		// OnEnabledChanged
		virtual protected void OnEnabledChanged(bool enabled)
		{
		}

		// OnEngineStateChanged
		virtual protected void OnEngineStateChanged(EngineStateChangeEventArgs e)
		{
		}

		// OnReaderStateChanged
		virtual protected void OnReaderStateChanged(ReaderStateChangeEventArgs e)
		{
		}

		// OnAudioDataGenerated
		virtual protected void OnAudioDataGenerated(AudioDataEventArgs e)
		{
		}

		// OnAudioFrameGenerated
		virtual protected void OnAudioFrameGenerated(FrameDataEventArgs e)
		{
		}

		// OnFrameFeaturesDataGenerated
		virtual protected void OnFrameFeaturesDataGenerated(FrameFeaturesDataEventArgs e)
		{
		}

		// OnPowerUpdated
		virtual protected void OnPowerUpdated(PowerEventArgs e)
		{
		}

		// OnNoisePowerUpdated
		virtual protected void OnNoisePowerUpdated(PowerEventArgs e)
		{
		}

		// OnStartOfSilence
		virtual protected void OnStartOfSilence(StartOfSilenceEventArgs e)
		{
		}

		// OnStartOfSpeech
		virtual protected void OnStartOfSpeech(StartOfSpeechEventArgs e)
		{
		}

		// OnPatternDataGenerated
		virtual protected void OnPatternDataGenerated(PatternDataEventArgs e)
		{
		}

		// OnVowelSoundGenerated
		virtual protected void OnVowelSoundGenerated(VowelSoundEventArgs e)
		{
		}

		// OnDiscSoundGenerated
		virtual protected void OnDiscSoundGenerated(DiscSoundEventArgs e)
		{
		}

		// OnMotionDataGenerated
		virtual protected void OnMotionDataGenerated(MotionDataEventArgs e)
		{
		}

		#endregion

		#region VJ Engine Event Callback Methods

		// EngineStateChangedCallback (VJEngineStateChanged Event)
		void EngineStateChangedCallback(object sender, EngineStateChangeEventArgs e)
		{
			// Enabled is checked on every delivery, so events raised while disabled are discarded,
			// not queued for later. The sender is not passed on, and a hook receives only the
			// event arguments. Every callback below follows this same pattern.
			if (Enabled) OnEngineStateChanged(e);
		}

		// ReaderStateChangedCallback (VJReaderStateChanged Event)
		void ReaderStateChangedCallback(object sender, ReaderStateChangeEventArgs e)
		{
			if (Enabled) OnReaderStateChanged(e);
		}

		// AudioDataGeneratedCallback (VJAudioDataGenerated Event)
		void AudioDataGeneratedCallback(object sender, AudioDataEventArgs e)
		{
			if (Enabled) OnAudioDataGenerated(e);
		}

		// AudioFrameGeneratedCallback (VJAudioFrameGenerated Event)
		void AudioFrameGeneratedCallback(object sender, FrameDataEventArgs e)
		{
			if (Enabled) OnAudioFrameGenerated(e);
		}

		// FrameFeaturesDataGeneratedCallback (VJFrameFeaturesDataGenerated Event)
		void FrameFeaturesDataGeneratedCallback(object sender, FrameFeaturesDataEventArgs e)
		{
			if (Enabled) OnFrameFeaturesDataGenerated(e);
		}

		// PowerUpdatedCallback (VJPowerUpdated Event)
		void PowerUpdatedCallback(object sender, PowerEventArgs e)
		{
			if (Enabled) OnPowerUpdated(e);
		}

		// NoisePowerUpdatedCallback (VJNoisePowerUpdated Event)
		void NoisePowerUpdatedCallback(object sender, PowerEventArgs e)
		{
			if (Enabled) OnNoisePowerUpdated(e);
		}

		// StartOfSilenceCallback (VJStartOfSilence Event)
		void StartOfSilenceCallback(object sender, StartOfSilenceEventArgs e)
		{
			if (Enabled) OnStartOfSilence(e);
		}

		// StartOfSpeechCallback (VJStartOfSpeech Event)
		void StartOfSpeechCallback(object sender, StartOfSpeechEventArgs e)
		{
			if (Enabled) OnStartOfSpeech(e);
		}

		// PatternDataGeneratedCallback (VJPatternDataGenerated Event)
		void PatternDataGeneratedCallback(object sender, PatternDataEventArgs e)
		{
			if (Enabled) OnPatternDataGenerated(e);
		}

		// VowelSoundGeneratedCallback (VJVowelSoundGenerated Event)
		void VowelSoundGeneratedCallback(object sender, VowelSoundEventArgs e)
		{
			if (Enabled) OnVowelSoundGenerated(e);
		}

		// DiscSoundGeneratedCallback (VJDiscSoundGenerated Event)
		void DiscSoundGeneratedCallback(object sender, DiscSoundEventArgs e)
		{
			if (Enabled) OnDiscSoundGenerated(e);
		}

		// MotionDataGeneratedCallback (VJMotionDataGenerated Event)
		void MotionDataGeneratedCallback(object sender, MotionDataEventArgs e)
		{
			if (Enabled) OnMotionDataGenerated(e);
		}

		#endregion

		#region IDisposable Members

		/// <summary>
		/// With disposing false nothing is done, because unsubscribing touches another managed
		/// object. A subclass that overrides this must call base.Dispose(disposing), or the engine
		/// handlers stay attached.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
				Close();
		}

		public void Dispose()
		{
			Dispose(true);
			// Prevents the finalizer from running once the cleanup above has already been done.
			// This matters for a subclass that declares a finalizer.
			GC.SuppressFinalize(this);
		}
		#endregion
	}
}
