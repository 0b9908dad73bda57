using System;
using System.Threading;
using vj.engine;

namespace GALVELOR.Engine
{
	public partial class VJEngine
	{
		/// <summary>
		/// Called once, by Instance. The creating thread's synchronization context, if it has one,
		/// is where every native event is raised from then on.
		/// </summary>
		private unsafe VJEngine()
		{
			m_synchronizationContext = SynchronizationContext.Current;

			m_engineStateChangedCallback = new SendOrPostCallback(OnEngineStateChangedInternal);
			m_readerStateChangedCallback = new SendOrPostCallback(OnReaderStateChangedInternal);
			m_audioDataGeneratedCallback = new SendOrPostCallback(OnAudioDataGeneratedInternal);
			m_audioFrameGeneratedCallback = new SendOrPostCallback(OnAudioFrameGeneratedInternal);
			m_frameFeaturesDataGeneratedCallback = new SendOrPostCallback(OnFrameFeaturesDataGeneratedInternal);
			m_powerUpdatedCallback = new SendOrPostCallback(OnPowerUpdatedInternal);
			m_noisePowerUpdatedCallback = new SendOrPostCallback(OnNoisePowerUpdatedInternal);
			m_startOfSilenceCallback = new SendOrPostCallback(OnStartOfSilenceInternal);
			m_startOfSpeechCallback = new SendOrPostCallback(OnStartOfSpeechInternal);
			m_patternDataGeneratedCallback = new SendOrPostCallback(OnPatternDataGeneratedInternal);
			m_vowelSoundGeneratedCallback = new SendOrPostCallback(OnVowelSoundGeneratedInternal);
			m_discSoundGeneratedCallback = new SendOrPostCallback(OnDiscSoundGeneratedInternal);
			m_motionDataGeneratedCallback = new SendOrPostCallback(OnMotionDataGeneratedInternal);
			m_averageFrameIntervalUpdatedCallback = new SendOrPostCallback(OnAverageFrameIntervalUpdatedInternal);

			m_engineWrapper = __Wrapper__VJEngine.Create();
		}

		/// <summary>
		/// Releases the native engine. The handle is cleared, so a second call releases nothing.
		/// </summary>
		private unsafe void Destroy()
		{
			if (m_engineWrapper != null)
			{
				__Wrapper__VJEngine.Delete(m_engineWrapper);
				m_engineWrapper = null;
			}
		}
	}
}
