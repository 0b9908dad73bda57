/*
 * Wraps a native engine handle as a single shared instance. Reset, Start, Stop and the state
 * queries are forwarded to native wrapper calls, and native callbacks are turned into .NET events.
 * Each native On... callback builds a managed event-args object and, when a synchronization
 * context is set, hands it to that context through Send with the matching callback field;
 * otherwise it raises the event directly on the calling thread. The Emulate methods raise the same
 * events at once, bypassing the context. Audio frame callbacks also count frames and, when a
 * sampling period is set, time the gaps between frames with a stopwatch to publish an average
 * interval.
 */
using System;
using System.Threading;
using System.Diagnostics;
using vj.engine;

namespace GALVELOR.Engine
{
	public partial class VJEngine : IVJEngineEventGenerator, IVJEngineNativeListener, IDisposable
	{
		#region MEMBER VARIABLES

		/// <summary>
		/// When non-null, native callbacks are marshalled through this context's Send. Send is
		/// synchronous, so the native calling thread waits until subscribers have run. When null,
		/// events fire on whatever thread the native layer calls from.
		/// </summary>
		protected SynchronizationContext m_synchronizationContext = null;

		/// <summary>
		/// One callback per event, used with m_synchronizationContext; each receives the event-args
		/// object as its state argument, except the average-interval one, which is sent null. The
		/// *Internal methods below have the SendOrPostCallback shape and cast that state back
		/// before raising.
		/// </summary>
		protected SendOrPostCallback m_engineStateChangedCallback = null;
		protected SendOrPostCallback m_readerStateChangedCallback = null;
		protected SendOrPostCallback m_audioDataGeneratedCallback = null;
		protected SendOrPostCallback m_audioFrameGeneratedCallback = null;
		protected SendOrPostCallback m_frameFeaturesDataGeneratedCallback = null;
		protected SendOrPostCallback m_powerUpdatedCallback = null;
		protected SendOrPostCallback m_noisePowerUpdatedCallback = null;
		protected SendOrPostCallback m_startOfSilenceCallback = null;
		protected SendOrPostCallback m_startOfSpeechCallback = null;
		protected SendOrPostCallback m_patternDataGeneratedCallback = null;
		protected SendOrPostCallback m_vowelSoundGeneratedCallback = null;
		protected SendOrPostCallback m_discSoundGeneratedCallback = null;
		protected SendOrPostCallback m_motionDataGeneratedCallback = null;
		protected SendOrPostCallback m_averageFrameIntervalUpdatedCallback = null;

		/// <summary>
		/// Native handle passed to every __Wrapper__VJEngine call; all engine operations and state
		/// queries go through it.
		/// </summary>
		private unsafe VJEngineWrapper* m_engineWrapper = null;

		/// <summary>
		/// While sampling is enabled it is stopped, read, reset and restarted at each frame, so
		/// each reading covers exactly one gap between consecutive native frames.
		/// </summary>
		private Stopwatch m_stopwatch = new Stopwatch();
		/// <summary>
		/// Counts frames from native callbacks and from EmulateAudioFrameGenerated alike; Reset
		/// sets it back to zero.
		/// </summary>
		private int m_frameCount = 0;
		private int m_prevFrameTimestamp = 0;
		/// <summary>
		/// Sum of the gaps in the current window, in whole milliseconds; ElapsedMilliseconds drops
		/// the fraction, so a 23.9 ms gap adds 23.
		/// </summary>
		private int m_cumulativeFrameIntervalMS = 0;
		/// <summary>
		/// Gaps added to the sum since the last publish; it is incremented just before the publish
		/// check, so it is at least 1 whenever the average is divided out.
		/// </summary>
		private int m_frameIntervalCount = 0;
		/// <summary>
		/// Frames per averaging window; 0 turns interval timing off. It has no initializer, so it
		/// stays 0 until set.
		/// </summary>
		private uint m_frameIntervalSamplingPeriod;
		/// <summary>
		/// Last published average; it keeps its value between publishes and is zeroed by Reset.
		/// </summary>
		private double m_averageFrameIntervalMS = 0.0;
		#endregion

		#region CONSTRUCTORS
		// Singleton Implementation
		private static VJEngine s_instance = null;
		/// <summary>
		/// The object is created on first access, and the same object is returned on every later
		/// access.
		/// </summary>
		public static VJEngine Instance
		{
			get
			{
				if (s_instance == null) {
					s_instance = new VJEngine();
				}

				return s_instance;
			}
		}
		#endregion


		#region METHODS
		/// <summary>
		/// Clears the managed frame statistics before asking the native engine to reset, then
		/// converts the native result to VJInitState. Stopwatch.Reset also stops the stopwatch, so
		/// the first frame afterwards only starts timing and no gap spanning the reset is counted.
		/// FrameIntervalSamplingPeriod keeps its value.
		/// </summary>
		public unsafe VJInitState Reset()
		{
			m_stopwatch.Reset();
			m_frameCount = 0;
			m_prevFrameTimestamp = 0;
			m_cumulativeFrameIntervalMS = 0;
			m_frameIntervalCount = 0;
			m_averageFrameIntervalMS = 0;
			
		    return (VJInitState)__Wrapper__VJEngine.Reset(m_engineWrapper);
		}

		/// <summary>
		/// Returns the native engine's result as-is; this layer adds no state checks of its own.
		/// </summary>
		public unsafe bool Start()
		{
		    return __Wrapper__VJEngine.Start(m_engineWrapper);
		}


		public unsafe bool Stop()
		{
		    return __Wrapper__VJEngine.Stop(m_engineWrapper);
		}


		/// <summary>
		/// Read from the native engine on each access rather than cached here.
		/// </summary>
		public unsafe VJInitState InitState
		{
			get
			{
			    return (VJInitState)__Wrapper__VJEngine.Get_InitState(m_engineWrapper);
			}
			
		}

		public virtual unsafe bool IsStarted
		{
			get
			{
			    return __Wrapper__VJEngine.Get_IsStarted(m_engineWrapper);
			}
			
		}

		/// <summary>
		/// Includes emulated frames as well as native ones.
		/// </summary>
		public virtual int FrameCount
		{
			get{ return m_frameCount; }
		}

		/// <summary>
		/// Changing this while frames arrive also moves the end of the window that is currently
		/// in progress.
		/// </summary>
		public uint FrameIntervalSamplingPeriod
		{
			get{ return m_frameIntervalSamplingPeriod; }
			set{ m_frameIntervalSamplingPeriod = value; }
		}

		/// <summary>
		/// Updated once every FrameIntervalSamplingPeriod frames; reads between publishes return
		/// the previous window's result.
		/// </summary>
		public virtual double AverageFrameIntervalMS
		{
			get{ return m_averageFrameIntervalMS; }
		}
		#endregion


		#region EVENT METHODS

		/*
		 * Events
		 * 
		 *  Internal Events   
		 */
		public virtual event EventHandler<EngineStateChangeEventArgs> VJEngineStateChanged;

		protected virtual void raise_VJEngineStateChanged(object sender, EngineStateChangeEventArgs e)
		{
			// The delegate is copied to a local so that an unsubscribe on another thread between
			// the null check and the call cannot turn it null; every raise_ method below uses the
			// same pattern.
			EventHandler<EngineStateChangeEventArgs> handler = VJEngineStateChanged;
			if (handler != null)
				handler(sender, e);
		}

		public virtual event EventHandler<ReaderStateChangeEventArgs> VJReaderStateChanged;

		protected virtual void raise_VJReaderStateChanged(object sender, ReaderStateChangeEventArgs e)
		{
			EventHandler<ReaderStateChangeEventArgs> handler = VJReaderStateChanged;
			if (handler != null)
				handler(sender, e);
		}
		public virtual event EventHandler<AudioDataEventArgs> VJAudioDataGenerated;

		protected virtual void raise_VJAudioDataGenerated(object sender, AudioDataEventArgs e)
		{
			EventHandler<AudioDataEventArgs> handler = VJAudioDataGenerated;
			if (handler != null)
				handler(sender, e);
		}

		public virtual event EventHandler<FrameDataEventArgs> VJAudioFrameGenerated;

		protected virtual void raise_VJAudioFrameGenerated(object sender, FrameDataEventArgs e)
		{
			EventHandler<FrameDataEventArgs> handler = VJAudioFrameGenerated;
			if (handler != null)
				handler(sender, e);
		}
		public virtual event EventHandler<FrameFeaturesDataEventArgs> VJFrameFeaturesDataGenerated;

		protected virtual void raise_VJFrameFeaturesDataGenerated(object sender, FrameFeaturesDataEventArgs e)
		{
			EventHandler<FrameFeaturesDataEventArgs> handler = VJFrameFeaturesDataGenerated;
			if (handler != null)
				handler(sender, e);
		}

		public virtual event EventHandler<PowerEventArgs> VJPowerUpdated;

		protected virtual void raise_VJPowerUpdated(object sender, PowerEventArgs e)
		{
			EventHandler<PowerEventArgs> handler = VJPowerUpdated;
			if (handler != null)
				handler(sender, e);
		}

		public virtual event EventHandler<PowerEventArgs> VJNoisePowerUpdated;

		protected virtual void raise_VJNoisePowerUpdated(object sender, PowerEventArgs e)
		{
			EventHandler<PowerEventArgs> handler = VJNoisePowerUpdated;
			if (handler != null)
				handler(sender, e);
		}
		public virtual event EventHandler<StartOfSilenceEventArgs> VJStartOfSilence;

		protected virtual void raise_VJStartOfSilence(object sender, StartOfSilenceEventArgs e)
		{
			EventHandler<StartOfSilenceEventArgs> handler = VJStartOfSilence;
			if (handler != null)
				handler(sender, e);
		}

		public virtual event EventHandler<StartOfSpeechEventArgs> VJStartOfSpeech;

		protected virtual void raise_VJStartOfSpeech(object sender, StartOfSpeechEventArgs e)
		{
			EventHandler<StartOfSpeechEventArgs> handler = VJStartOfSpeech;
			if (handler != null)
				handler(sender, e);
		}

		public virtual event EventHandler<PatternDataEventArgs> VJPatternDataGenerated;

		protected virtual void raise_VJPatternDataGenerated(object sender, PatternDataEventArgs e)
		{
			EventHandler<PatternDataEventArgs> handler = VJPatternDataGenerated;
			if (handler != null)
				handler(sender, e);
		}
		public virtual event EventHandler<VowelSoundEventArgs> VJVowelSoundGenerated;

		protected virtual void raise_VJVowelSoundGenerated(object sender, VowelSoundEventArgs e)
		{
			EventHandler<VowelSoundEventArgs> handler = VJVowelSoundGenerated;
			if (handler != null)
				handler(sender, e);
		}

		public virtual event EventHandler<DiscSoundEventArgs> VJDiscSoundGenerated;

		protected virtual void raise_VJDiscSoundGenerated(object sender, DiscSoundEventArgs e)
		{
			EventHandler<DiscSoundEventArgs> handler = VJDiscSoundGenerated;
			if (handler != null)
				handler(sender, e);
		}
		public virtual event EventHandler<MotionDataEventArgs> VJMotionDataGenerated;

		protected virtual void raise_VJMotionDataGenerated(object sender, MotionDataEventArgs e)
		{
			EventHandler<MotionDataEventArgs> handler = VJMotionDataGenerated;
			if (handler != null)
				handler(sender, e);
		}
		/// <summary>
		/// Carries no data; subscribers read AverageFrameIntervalMS when it fires.
		/// </summary>
		public virtual event EventHandler VJAverageFrameIntervalUpdated;

		protected virtual void raise_VJAverageFrameIntervalUpdated(object sender, EventArgs e)
		{
			EventHandler handler = VJAverageFrameIntervalUpdated;
			if (handler != null)
				handler(sender, e);
		}

		public virtual void OnEngineStateChanged(vj.engine.EngineStateChange e)
		{
			// The native enum is cast to the managed EngineStateChange by numeric value, so the
			// two enums need matching values.
			EngineStateChangeEventArgs event_args = new EngineStateChangeEventArgs((EngineStateChange)e);
			if (m_synchronizationContext != null) {
				m_synchronizationContext.Send(m_engineStateChangedCallback, event_args);
			}
			else {
				raise_VJEngineStateChanged(this, event_args);
			}
		}

		public virtual void OnReaderStateChanged(vj.engine.ReaderStateChange e)
		{
			ReaderStateChangeEventArgs event_args = new ReaderStateChangeEventArgs((ReaderStateChange)e);
			if (m_synchronizationContext != null) {
				m_synchronizationContext.Send(m_readerStateChangedCallback, event_args);
			}
			else {
				raise_VJReaderStateChanged(this, event_args);
			}
		}

		public virtual unsafe void OnAudioDataGenerated(vj.engine.AudioDataEventArgs* e)
		{
			// Pattern shared by the native callbacks from here on: wrap the native pointer in a
			// managed args object, then either Send it to the context or raise the event directly.
			AudioDataEventArgs event_args = new AudioDataEventArgs(e);

			if (m_synchronizationContext != null) {
				m_synchronizationContext.Send(m_audioDataGeneratedCallback, event_args);
			}
			else {
				raise_VJAudioDataGenerated(this, event_args);
			}
		}
		
		public virtual unsafe void OnAudioFrameGenerated(vj.engine.FrameDataEventArgs* e)
		{
			FrameDataEventArgs event_args = new FrameDataEventArgs(e);

			// Counted before the modulo check, so frame numbers run from 1; with a period of 5,
			// publishes happen on frames 5, 10, 15 and so on.
			++m_frameCount;

			if (m_frameIntervalSamplingPeriod > 0)  // use 0 for no interval analysis
			{
				// The first frame after a reset finds the stopwatch stopped and only starts it;
				// from then on, each frame closes one gap and opens the next.
				if (m_stopwatch.IsRunning)
				{
					m_stopwatch.Stop();
					// Adds the time since the previous frame to the window's sum.
					m_cumulativeFrameIntervalMS += (int)m_stopwatch.ElapsedMilliseconds;
					++m_frameIntervalCount;

					// The average is published only when the total frame count reaches a multiple
					// of the sampling period. It divides the sum by the gaps counted since the last
					// publish. For example, 230 ms over 10 gaps gives 23.0 ms, and the first window
					// after a reset has one gap fewer than it has frames. Frames raised through
					// EmulateAudioFrameGenerated also advance m_frameCount and so shift where these
					// boundaries fall.
					if (m_frameCount % m_frameIntervalSamplingPeriod == 0)
					{
						// write result to VJAverageFrameIntervalUpdated event
						m_averageFrameIntervalMS = (double)m_cumulativeFrameIntervalMS / m_frameIntervalCount;
						// Clearing the sum and count starts the next window; with a period of 10,
						// frames 11 to 20 each close one gap, so that window averages 10 gaps.
						m_cumulativeFrameIntervalMS = 0;
						m_frameIntervalCount = 0;

						if (m_synchronizationContext != null)
						{
							// The state is null here; OnAverageFrameIntervalUpdatedInternal
							// ignores it and raises with EventArgs.Empty, matching the direct path
							// below.
							m_synchronizationContext.Send(m_averageFrameIntervalUpdatedCallback, null);
						}
						else
						{
							raise_VJAverageFrameIntervalUpdated(this, EventArgs.Empty);
						}
					}

					// Reset zeroes and stops the stopwatch, so the Start below measures only the
					// next gap.
					m_stopwatch.Reset();
				}

				// Runs on every frame while sampling is enabled, including the first, which opens
				// the first gap.
				m_stopwatch.Start();
			}

			// When an average is published, that event is raised before this frame's own event, so
			// frame subscribers already see the new AverageFrameIntervalMS.
			if (m_synchronizationContext != null) {
				m_synchronizationContext.Send(m_audioFrameGeneratedCallback, event_args);
			}
			else {
				raise_VJAudioFrameGenerated(this, event_args);
			}
		}

		public virtual unsafe void OnFrameFeaturesDataGenerated(vj.engine.FrameFeaturesDataEventArgs* e)
		{
			FrameFeaturesDataEventArgs event_args = new FrameFeaturesDataEventArgs(e);

			if (m_synchronizationContext != null) {
				m_synchronizationContext.Send(m_frameFeaturesDataGeneratedCallback, event_args);
			}
			else {
				raise_VJFrameFeaturesDataGenerated(this, event_args);
			}
		}

		public virtual unsafe void OnPowerUpdated(vj.engine.PowerEventArgs* e)
		{
			PowerEventArgs event_args = new PowerEventArgs(e);

			if (m_synchronizationContext != null) {
				m_synchronizationContext.Send(m_powerUpdatedCallback, event_args);
			}
			else {
				raise_VJPowerUpdated(this, event_args);
			}
		}

		public virtual unsafe void OnNoisePowerUpdated(vj.engine.PowerEventArgs* e)
		{
			PowerEventArgs event_args = new PowerEventArgs(e);

			if (m_synchronizationContext != null) {
				m_synchronizationContext.Send(m_noisePowerUpdatedCallback, event_args);
			}
			else {
				raise_VJNoisePowerUpdated(this, event_args);
			}
		}

		public virtual unsafe void OnStartOfSilence(vj.engine.StartOfSilenceEventArgs* e)
		{
			StartOfSilenceEventArgs event_args = new StartOfSilenceEventArgs(e);

			if (m_synchronizationContext != null) {
				m_synchronizationContext.Send(m_startOfSilenceCallback, event_args);
			}
			else {
				raise_VJStartOfSilence(this, event_args);
			}
		}

		public virtual unsafe void OnStartOfSpeech(vj.engine.StartOfSpeechEventArgs* e)
		{
			StartOfSpeechEventArgs event_args = new StartOfSpeechEventArgs(e);

			if (m_synchronizationContext != null) {
				m_synchronizationContext.Send(m_startOfSpeechCallback, event_args);
			}
			else {
				raise_VJStartOfSpeech(this, event_args);
			}
		}

		public virtual unsafe void OnPatternDataGenerated(vj.engine.PatternDataEventArgs* e)
		{
			PatternDataEventArgs event_args = new PatternDataEventArgs(e);

			if (m_synchronizationContext != null) {
				m_synchronizationContext.Send(m_patternDataGeneratedCallback, event_args);
			}
			else {
				raise_VJPatternDataGenerated(this, event_args);
			}
		}

		public virtual unsafe void OnVowelSoundGenerated(vj.engine.VowelSoundEventArgs* e)
		{
			VowelSoundEventArgs event_args = new VowelSoundEventArgs(e);

			if (m_synchronizationContext != null) {
				m_synchronizationContext.Send(m_vowelSoundGeneratedCallback, event_args);
			}
			else {
				raise_VJVowelSoundGenerated(this, event_args);
			}
		}

		public virtual unsafe void OnDiscSoundGenerated(vj.engine.DiscSoundEventArgs* e)
		{
			DiscSoundEventArgs event_args = new DiscSoundEventArgs(e);

			if (m_synchronizationContext != null) {
				m_synchronizationContext.Send(m_discSoundGeneratedCallback, event_args);
			}
			else {
				raise_VJDiscSoundGenerated(this, event_args);
			}
		}

		public virtual unsafe void OnMotionDataGenerated(vj.engine.MotionDataEventArgs* e)
		{
			MotionDataEventArgs event_args = new MotionDataEventArgs(e);

			if (m_synchronizationContext != null) {
				m_synchronizationContext.Send(m_motionDataGeneratedCallback, event_args);
			}
			else {
				raise_VJMotionDataGenerated(this, event_args);
			}
		}

		// External Event Triggers
		public void EmulateEngineStateChanged(EngineStateChangeEventArgs e)
		{
			// The Emulate methods raise on the caller's thread and do not use
			// m_synchronizationContext.
			raise_VJEngineStateChanged(this, e);
		}

		public void EmulateReaderStateChanged(ReaderStateChangeEventArgs e)
		{
			raise_VJReaderStateChanged(this, e);
		}

		public void EmulateAudioDataGenerated(AudioDataEventArgs e)
		{
			raise_VJAudioDataGenerated(this, e);
		}

		public void EmulateAudioFrameGenerated(FrameDataEventArgs e)
		{
			// Advances the frame count but leaves the stopwatch and gap sum untouched, so an
			// emulated frame adds no interval sample.
			++m_frameCount;

			raise_VJAudioFrameGenerated(this, e);
		}

		public void EmulateFrameFeaturesDataGenerated(FrameFeaturesDataEventArgs e)
		{
			raise_VJFrameFeaturesDataGenerated(this, e);
		}

		public void EmulatePowerUpdated(PowerEventArgs e)
		{
			raise_VJPowerUpdated(this, e);
		}

		public void EmulateNoisePowerUpdated(PowerEventArgs e)
		{
			raise_VJNoisePowerUpdated(this, e);
		}

		public void EmulateStartOfSilence(StartOfSilenceEventArgs e)
		{
			raise_VJStartOfSilence(this, e);
		}

		public void EmulateStartOfSpeech(StartOfSpeechEventArgs e)
		{
			raise_VJStartOfSpeech(this, e);
		}

		public void EmulatePatternDataGenerated(PatternDataEventArgs e)
		{
			raise_VJPatternDataGenerated(this, e);
		}

		public void EmulateVowelSoundGenerated(VowelSoundEventArgs e)
		{
			raise_VJVowelSoundGenerated(this, e);
		}

		public void EmulateDiscSoundGenerated(DiscSoundEventArgs e)
		{
			raise_VJDiscSoundGenerated(this, e);
		}

		public void EmulateMotionDataGenerated(MotionDataEventArgs e)
		{
			raise_VJMotionDataGenerated(this, e);
		}

		// Internal Event Triggers
		protected void OnEngineStateChangedInternal(Object state)
		{
			// Runs with whatever state Send passed; the cast throws InvalidCastException if that
			// state is not an EngineStateChangeEventArgs, and the other *Internal methods cast the
			// same way.
			raise_VJEngineStateChanged(this, (EngineStateChangeEventArgs)state);
		}

		protected void OnReaderStateChangedInternal(Object state)
		{
			raise_VJReaderStateChanged(this, (ReaderStateChangeEventArgs)state);
		}

		protected void OnAudioDataGeneratedInternal(Object state)
		{
			raise_VJAudioDataGenerated(this, (AudioDataEventArgs)state);
		}

		protected void OnAudioFrameGeneratedInternal(Object state)
		{
			raise_VJAudioFrameGenerated(this, (FrameDataEventArgs)state);
		}

		protected void OnFrameFeaturesDataGeneratedInternal(Object state)
		{			
			raise_VJFrameFeaturesDataGenerated(this, (FrameFeaturesDataEventArgs)state);
		}

		protected void OnPowerUpdatedInternal(Object state)
		{			
			raise_VJPowerUpdated(this, (PowerEventArgs)state);
		}

		protected void OnNoisePowerUpdatedInternal(Object state)
		{
			raise_VJNoisePowerUpdated(this, (PowerEventArgs)state);
		}

		protected void OnStartOfSilenceInternal(Object state)
		{
			raise_VJStartOfSilence(this, (StartOfSilenceEventArgs)state);
		}

		protected void OnStartOfSpeechInternal(Object state)
		{			
			raise_VJStartOfSpeech(this, (StartOfSpeechEventArgs)state);
		}

		protected void OnPatternDataGeneratedInternal(Object state)
		{			
			raise_VJPatternDataGenerated(this, (PatternDataEventArgs)state);
		}

		protected void OnVowelSoundGeneratedInternal(Object state)
		{			
			raise_VJVowelSoundGenerated(this, (VowelSoundEventArgs)state);
		}

		protected void OnDiscSoundGeneratedInternal(Object state)
		{			
			raise_VJDiscSoundGenerated(this, (DiscSoundEventArgs)state);
		}

		protected void OnMotionDataGeneratedInternal(Object state)
		{			
			raise_VJMotionDataGenerated(this, (MotionDataEventArgs)state);
		}

		protected void OnAverageFrameIntervalUpdatedInternal(Object state)
		{
			// The state argument is not read; the event always carries EventArgs.Empty.
			raise_VJAverageFrameIntervalUpdated(this, EventArgs.Empty);
		}

		protected virtual void Dispose(bool disposing)
		{
			// Code to dispose the object.
	
			if (disposing)  // The method is called from Dispose.
			{
			   // Only the disposing path calls Destroy; Dispose(false) releases nothing here.
			   this.Destroy();
			}
		}
	  
		public void Dispose()
		{
			Dispose(true);
			// Tells the garbage collector not to run a finalizer for this object, since Dispose
			// has already done the cleanup.
			GC.SuppressFinalize(this);
		}

		#endregion
	}
}
