/*
 * Tests a VJEngine by driving it through its native listener interface and its Emulate methods,
 * then recording the events it raises. NewEngine gives each test its own engine, built while a
 * chosen SynchronizationContext is current. EmulateAll and EventLog both follow the order of
 * AllEvents, so a recorded list can be compared with that array directly. Only the lifecycle test
 * uses the shared Instance, and it ends by disposing it. The frame-statistics test traces when an
 * average frame interval is published as the sampling period changes.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Xunit;

namespace GALVELOR.Engine.Tests
{
	public class VJEngineTests
	{
		/// <summary>
		/// EmulateAll raises events in this order and EventLog names them by index, and the tests
		/// compare lists element by element, so a reordering here must be matched in both helpers.
		/// </summary>
		internal static readonly string[] AllEvents = {
			"EngineStateChanged", "ReaderStateChanged", "AudioDataGenerated", "AudioFrameGenerated",
			"FrameFeaturesDataGenerated", "PowerUpdated", "NoisePowerUpdated", "StartOfSilence",
			"StartOfSpeech", "PatternDataGenerated", "VowelSoundGenerated", "DiscSoundGenerated",
			"MotionDataGenerated" };

		/// <summary>
		/// A fresh engine through the private constructor that Instance calls, so that each test
		/// has its own, created under the given synchronization context.
		/// </summary>
		internal static VJEngine NewEngine(SynchronizationContext context = null)
		{
			// The current context is swapped in so the engine sees it at construction. The context
			// test then expects its callbacks to go through it.
			SynchronizationContext previous = SynchronizationContext.Current;
			SynchronizationContext.SetSynchronizationContext(context);
			try
			{
				// The true argument lets Activator use the non-public constructor, which gives
				// each test a separate engine instead of the singleton.
				return (VJEngine)Activator.CreateInstance(typeof(VJEngine), true);
			}
			finally
			{
				// Restoring in finally leaves the test thread's context as it was, even if the
				// constructor throws.
				SynchronizationContext.SetSynchronizationContext(previous);
			}
		}

		/// <summary>
		/// Raises every event once, in the order of AllEvents, through the Emulate methods.
		/// </summary>
		internal static unsafe List<EventArgs> EmulateAll(VJEngine engine)
		{
			// The address of one local byte serves as every native pointer. It is only carried,
			// never read, since the vj.engine event structs have no fields.
			byte nativeData = 0;
			void* p = &nativeData;
			var args = new List<EventArgs> {
				new EngineStateChangeEventArgs(EngineStateChange.Started),
				new ReaderStateChangeEventArgs(ReaderStateChange.Opened),
				new AudioDataEventArgs((vj.engine.AudioDataEventArgs*)p),
				new FrameDataEventArgs((vj.engine.FrameDataEventArgs*)p),
				new FrameFeaturesDataEventArgs((vj.engine.FrameFeaturesDataEventArgs*)p),
				new PowerEventArgs((vj.engine.PowerEventArgs*)p),
				new PowerEventArgs((vj.engine.PowerEventArgs*)p),
				new StartOfSilenceEventArgs((vj.engine.StartOfSilenceEventArgs*)p),
				new StartOfSpeechEventArgs((vj.engine.StartOfSpeechEventArgs*)p),
				new PatternDataEventArgs((vj.engine.PatternDataEventArgs*)p),
				new VowelSoundEventArgs((vj.engine.VowelSoundEventArgs*)p),
				new DiscSoundEventArgs((vj.engine.DiscSoundEventArgs*)p),
				new MotionDataEventArgs((vj.engine.MotionDataEventArgs*)p) };
			// Each index must match the position of its argument in the list above.
			engine.EmulateEngineStateChanged((EngineStateChangeEventArgs)args[0]);
			engine.EmulateReaderStateChanged((ReaderStateChangeEventArgs)args[1]);
			engine.EmulateAudioDataGenerated((AudioDataEventArgs)args[2]);
			engine.EmulateAudioFrameGenerated((FrameDataEventArgs)args[3]);
			engine.EmulateFrameFeaturesDataGenerated((FrameFeaturesDataEventArgs)args[4]);
			engine.EmulatePowerUpdated((PowerEventArgs)args[5]);
			engine.EmulateNoisePowerUpdated((PowerEventArgs)args[6]);
			engine.EmulateStartOfSilence((StartOfSilenceEventArgs)args[7]);
			engine.EmulateStartOfSpeech((StartOfSpeechEventArgs)args[8]);
			engine.EmulatePatternDataGenerated((PatternDataEventArgs)args[9]);
			engine.EmulateVowelSoundGenerated((VowelSoundEventArgs)args[10]);
			engine.EmulateDiscSoundGenerated((DiscSoundEventArgs)args[11]);
			engine.EmulateMotionDataGenerated((MotionDataEventArgs)args[12]);
			return args;
		}

		/// <summary>
		/// Subscribes one handler per engine event. Each handler appends the event's AllEvents name
		/// and its args in arrival order, so Names and Args stay parallel.
		/// </summary>
		class EventLog
		{
			public readonly List<string> Names = new List<string>();
			public readonly List<EventArgs> Args = new List<EventArgs>();

			public EventLog(IVJEngineEventGenerator engine)
			{
				engine.VJEngineStateChanged += Log<EngineStateChangeEventArgs>(AllEvents[0]);
				engine.VJReaderStateChanged += Log<ReaderStateChangeEventArgs>(AllEvents[1]);
				engine.VJAudioDataGenerated += Log<AudioDataEventArgs>(AllEvents[2]);
				engine.VJAudioFrameGenerated += Log<FrameDataEventArgs>(AllEvents[3]);
				engine.VJFrameFeaturesDataGenerated += Log<FrameFeaturesDataEventArgs>(AllEvents[4]);
				engine.VJPowerUpdated += Log<PowerEventArgs>(AllEvents[5]);
				engine.VJNoisePowerUpdated += Log<PowerEventArgs>(AllEvents[6]);
				engine.VJStartOfSilence += Log<StartOfSilenceEventArgs>(AllEvents[7]);
				engine.VJStartOfSpeech += Log<StartOfSpeechEventArgs>(AllEvents[8]);
				engine.VJPatternDataGenerated += Log<PatternDataEventArgs>(AllEvents[9]);
				engine.VJVowelSoundGenerated += Log<VowelSoundEventArgs>(AllEvents[10]);
				engine.VJDiscSoundGenerated += Log<DiscSoundEventArgs>(AllEvents[11]);
				engine.VJMotionDataGenerated += Log<MotionDataEventArgs>(AllEvents[12]);
			}

			/// <summary>
			/// The generic factory produces a handler of the exact EventHandler&lt;T&gt; each event
			/// needs, with the name captured per closure.
			/// </summary>
			EventHandler<T> Log<T>(string name) where T : EventArgs
			{
				return (sender, e) => { Names.Add(name); Args.Add(e); };
			}
		}

		/// <summary>
		/// Counts Send calls and runs each callback at once on the calling thread. Events therefore
		/// arrive before the test's asserts, and Sends shows how many callbacks were marshalled
		/// through Send.
		/// </summary>
		class CountingContext : SynchronizationContext
		{
			public int Sends;

			public override void Send(SendOrPostCallback d, object state)
			{
				Sends++;
				d(state);
			}
		}

		[Fact]
		public void Lifecycle_ThroughTheSingleton()
		{
			VJEngine engine = VJEngine.Instance;
			// Two reads of Instance must return the same object.
			Assert.Same(engine, VJEngine.Instance);

			Assert.Equal(VJInitState.Initialized, engine.Reset());
			Assert.Equal(VJInitState.Initialized, engine.InitState);
			Assert.True(engine.Start());
			Assert.True(engine.IsStarted);
			Assert.True(engine.Stop());
			Assert.False(engine.IsStarted);

			engine.Dispose();
			// A second Dispose must not throw.
			engine.Dispose();
			// The native engine is gone, so nothing is left to ask.
			Assert.Throws<NullReferenceException>(() => engine.InitState);
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public unsafe void NativeCallbacks_RaiseTheirEvents(bool withContext)
		{
			// Without a context, callbacks are expected to run directly. With one, the engine is
			// expected to route them through it.
			CountingContext context = withContext ? new CountingContext() : null;
			VJEngine engine = NewEngine(context);
			var log = new EventLog(engine);
			IVJEngineNativeListener native = engine;
			byte nativeData = 0;
			void* p = &nativeData;

			native.OnEngineStateChanged(vj.engine.EngineStateChange.Started);
			native.OnReaderStateChanged(vj.engine.ReaderStateChange.Opened);
			native.OnAudioDataGenerated((vj.engine.AudioDataEventArgs*)p);
			native.OnAudioFrameGenerated((vj.engine.FrameDataEventArgs*)p);
			native.OnFrameFeaturesDataGenerated((vj.engine.FrameFeaturesDataEventArgs*)p);
			native.OnPowerUpdated((vj.engine.PowerEventArgs*)p);
			native.OnNoisePowerUpdated((vj.engine.PowerEventArgs*)p);
			native.OnStartOfSilence((vj.engine.StartOfSilenceEventArgs*)p);
			native.OnStartOfSpeech((vj.engine.StartOfSpeechEventArgs*)p);
			native.OnPatternDataGenerated((vj.engine.PatternDataEventArgs*)p);
			native.OnVowelSoundGenerated((vj.engine.VowelSoundEventArgs*)p);
			native.OnDiscSoundGenerated((vj.engine.DiscSoundEventArgs*)p);
			native.OnMotionDataGenerated((vj.engine.MotionDataEventArgs*)p);

			Assert.Equal(AllEvents, log.Names);
			// The native enum values from vj.engine must arrive as the managed enum members of the
			// same name.
			Assert.Equal(EngineStateChange.Started, ((EngineStateChangeEventArgs)log.Args[0]).State);
			Assert.Equal(ReaderStateChange.Opened, ((ReaderStateChangeEventArgs)log.Args[1]).State);
			if (withContext)
			{
				// Thirteen callbacks, so exactly thirteen Sends, one per event.
				Assert.Equal(AllEvents.Length, context.Sends);
			}
		}

		[Fact]
		public void EmulateMethods_RaiseTheirEvents_WithTheGivenArgs()
		{
			VJEngine engine = NewEngine();
			var log = new EventLog(engine);

			List<EventArgs> args = EmulateAll(engine);

			Assert.Equal(AllEvents, log.Names);
			// Each logged argument is compared with the one passed to its Emulate method, in
			// order.
			Assert.Equal(args, log.Args);
		}

		[Fact]
		public unsafe void FrameStatistics_CountEveryFrame_AndPublishOnPeriodBoundaries()
		{
			VJEngine engine = NewEngine();
			IVJEngineNativeListener native = engine;
			byte nativeData = 0;
			var frame = (vj.engine.FrameDataEventArgs*)&nativeData;
			int published = 0;
			engine.VJAverageFrameIntervalUpdated += delegate { published++; };
			// With a period of 2, frames 2 and 4 fall on boundaries. Frame 2 is emulated and
			// publishes nothing, while frame 4 is native and publishes once. This gives 0, 0, 0,
			// 1, yet all four frames are counted.
			engine.FrameIntervalSamplingPeriod = 2;
			var seen = new List<int>();

			native.OnAudioFrameGenerated(frame);
			seen.Add(published);
			// Frame 2 is on a boundary, but an emulated frame takes no part in the timing.
			engine.EmulateAudioFrameGenerated(new FrameDataEventArgs(frame));
			seen.Add(published);
			native.OnAudioFrameGenerated(frame);
			seen.Add(published);
			native.OnAudioFrameGenerated(frame);
			seen.Add(published);

			Assert.Equal(new[] { 0, 0, 0, 1 }, seen);
			Assert.Equal(4, engine.FrameCount);
			// Reset clears FrameCount.
			engine.Reset();
			Assert.Equal(0, engine.FrameCount);

			// After a reset the first frame only starts the clock; a period of 0 turns timing off.
			engine.FrameIntervalSamplingPeriod = 1;
			// The first frame after the reset publishes nothing even with a period of 1, so
			// published stays at 1. The next frame raises it to 2.
			native.OnAudioFrameGenerated(frame);
			Assert.Equal(1, published);
			native.OnAudioFrameGenerated(frame);
			Assert.Equal(2, published);
			// With a period of 0, further frames publish nothing.
			engine.FrameIntervalSamplingPeriod = 0;
			native.OnAudioFrameGenerated(frame);
			native.OnAudioFrameGenerated(frame);
			Assert.Equal(2, published);
		}
	}
}
