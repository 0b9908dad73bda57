/*
 * Declares one event for each callback of IVJEngineNativeListener, thirteen in all, and each
 * carries the managed arguments type that has the same name as the native struct.
 */
using System;

namespace GALVELOR.Engine
{
	/// <summary>
	/// The managed events that an engine raises and that a VJListener subscribes to.
	/// </summary>
	public interface IVJEngineEventGenerator
	{
		/// <summary>
		/// The two state events carry a plain enum value, not a copy of a native struct.
		/// </summary>
		event EventHandler<EngineStateChangeEventArgs> VJEngineStateChanged;
		event EventHandler<ReaderStateChangeEventArgs> VJReaderStateChanged;
		event EventHandler<AudioDataEventArgs> VJAudioDataGenerated;
		event EventHandler<FrameDataEventArgs> VJAudioFrameGenerated;
		event EventHandler<FrameFeaturesDataEventArgs> VJFrameFeaturesDataGenerated;
		event EventHandler<PowerEventArgs> VJPowerUpdated;
		/// <summary>
		/// This event uses the same arguments type as VJPowerUpdated, so only the event raised
		/// tells noise power apart from power.
		/// </summary>
		event EventHandler<PowerEventArgs> VJNoisePowerUpdated;
		event EventHandler<StartOfSilenceEventArgs> VJStartOfSilence;
		event EventHandler<StartOfSpeechEventArgs> VJStartOfSpeech;
		event EventHandler<PatternDataEventArgs> VJPatternDataGenerated;
		event EventHandler<VowelSoundEventArgs> VJVowelSoundGenerated;
		event EventHandler<DiscSoundEventArgs> VJDiscSoundGenerated;
		event EventHandler<MotionDataEventArgs> VJMotionDataGenerated;
	}
}
