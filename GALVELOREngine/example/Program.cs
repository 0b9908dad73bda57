/*
 * Drives the engine without audio input: it resets and starts the singleton engine, turns on a
 * listener that prints what it receives, and then calls the engine's native callbacks directly
 * with zero-filled structs. Six frames, then one power update and one vowel sound, pass through
 * those callbacks, so the managed events and the frame counters can be checked. Afterwards the
 * engine is stopped, and the listener and the engine are disposed. Last, the defaults of a new
 * MLPAdaptation are printed.
 */
using System;
using System.Threading;

namespace GALVELOR.Engine.Example
{
	/// <summary>
	/// Prints what the engine delivers while it is enabled.
	/// </summary>
	class PrintingListener : VJListener
	{
		public PrintingListener(IVJEngineEventGenerator vjEngine) : base(vjEngine)
		{
		}

		protected override void OnEnabledChanged(bool enabled)
		{
			Console.WriteLine("Listener enabled: {0}", enabled);
		}

		protected override void OnAudioFrameGenerated(FrameDataEventArgs e)
		{
			Console.WriteLine("Audio frame");
		}

		protected override void OnPowerUpdated(PowerEventArgs e)
		{
			Console.WriteLine("Power updated");
		}

		protected override void OnVowelSoundGenerated(VowelSoundEventArgs e)
		{
			Console.WriteLine("Vowel sound");
		}
	}

	/// <summary>
	/// Plays the native engine's part: there is no microphone, so the events that the engine
	/// would report are delivered here through its native callback interface.
	/// </summary>
	static class Program
	{
		static unsafe void Main()
		{
			// The only way the example gets an engine; the constructor is private.
			VJEngine engine = VJEngine.Instance;
			Console.WriteLine("Reset: {0}", engine.Reset());
			engine.Start();
			Console.WriteLine("Started: {0}, init state: {1}", engine.IsStarted, engine.InitState);

			PrintingListener listener = new PrintingListener(engine);
			listener.Enabled = true;

			// Set before the frames are sent, so that the sampling period of 3 applies to these
			// six frames.
			engine.FrameIntervalSamplingPeriod = 3;
			engine.VJAverageFrameIntervalUpdated += delegate
			{
				Console.WriteLine("Average frame interval updated: {0} ms", engine.AverageFrameIntervalMS);
			};

			// VJEngine implements the native callback interface, and this variable gives access to
			// those methods.
			IVJEngineNativeListener native = engine;
			// A default struct, so every field is zero; it is a local, so its address can be taken
			// without fixed.
			vj.engine.FrameDataEventArgs frame = new vj.engine.FrameDataEventArgs();
			for (int i = 0; i < 6; i++)
			{
				native.OnAudioFrameGenerated(&frame);
				// Spaces the frames about 10 ms apart, so the average frame interval has a real
				// gap to measure.
				Thread.Sleep(10);
			}
			vj.engine.PowerEventArgs power = new vj.engine.PowerEventArgs();
			native.OnPowerUpdated(&power);
			vj.engine.VowelSoundEventArgs vowel = new vj.engine.VowelSoundEventArgs();
			native.OnVowelSoundGenerated(&vowel);
			Console.WriteLine("FrameCount: {0}, AverageFrameIntervalMS: {1}", engine.FrameCount, engine.AverageFrameIntervalMS);

			engine.Stop();
			Console.WriteLine("Started: {0}", engine.IsStarted);
			listener.Dispose();
			engine.Dispose();

			// The using block disposes the adaptation and its native object even if printing
			// throws.
			using (MLPAdaptation mlp = new MLPAdaptation())
			{
				Console.WriteLine("MLPAdaptation defaults: NumFeats {0}, NumWinSize {1}, NumInput {2}, NumHidden {3}, NumOutput {4}, LearnRate {5}, StopError {6}",
					mlp.NumFeats, mlp.NumWinSize, mlp.NumInput, mlp.NumHidden, mlp.NumOutput, mlp.LearnRate, mlp.StopError);
			}
		}
	}
}
