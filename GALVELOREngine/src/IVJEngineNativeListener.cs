namespace GALVELOR.Engine
{
	/// <summary>
	/// The callbacks through which the native engine reports to the managed side. The pointers are
	/// valid only for the duration of the call.
	/// </summary>
	public unsafe interface IVJEngineNativeListener
	{
		void OnEngineStateChanged(vj.engine.EngineStateChange e);
		void OnReaderStateChanged(vj.engine.ReaderStateChange e);
		void OnAudioDataGenerated(vj.engine.AudioDataEventArgs* e);
		void OnAudioFrameGenerated(vj.engine.FrameDataEventArgs* e);
		void OnFrameFeaturesDataGenerated(vj.engine.FrameFeaturesDataEventArgs* e);
		void OnPowerUpdated(vj.engine.PowerEventArgs* e);
		void OnNoisePowerUpdated(vj.engine.PowerEventArgs* e);
		void OnStartOfSilence(vj.engine.StartOfSilenceEventArgs* e);
		void OnStartOfSpeech(vj.engine.StartOfSpeechEventArgs* e);
		void OnPatternDataGenerated(vj.engine.PatternDataEventArgs* e);
		void OnVowelSoundGenerated(vj.engine.VowelSoundEventArgs* e);
		void OnDiscSoundGenerated(vj.engine.DiscSoundEventArgs* e);
		void OnMotionDataGenerated(vj.engine.MotionDataEventArgs* e);
	}
}
