/*
 * Tests that a VJListener forwards engine events to its overrides only while Enabled, and that it
 * stops after Dispose. A subclass records every override call under the names in
 * VJEngineTests.AllEvents. Its Signal method exposes SignalAttributeChanged so the
 * AttributeChanged event can be checked.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace GALVELOR.Engine.Tests
{
	public class VJListenerTests
	{
		/// <summary>
		/// Each event override appends the matching AllEvents name, so a full run compares directly
		/// with that array. OnEnabledChanged records the new value instead.
		/// </summary>
		class RecordingListener : VJListener
		{
			public readonly List<string> Calls = new List<string>();

			public RecordingListener(IVJEngineEventGenerator vjEngine) : base(vjEngine) { }

			public void Signal() { SignalAttributeChanged(); }

			protected override void OnEnabledChanged(bool enabled) { Calls.Add("Enabled " + enabled); }
			protected override void OnEngineStateChanged(EngineStateChangeEventArgs e) { Calls.Add("EngineStateChanged"); }
			protected override void OnReaderStateChanged(ReaderStateChangeEventArgs e) { Calls.Add("ReaderStateChanged"); }
			protected override void OnAudioDataGenerated(AudioDataEventArgs e) { Calls.Add("AudioDataGenerated"); }
			protected override void OnAudioFrameGenerated(FrameDataEventArgs e) { Calls.Add("AudioFrameGenerated"); }
			protected override void OnFrameFeaturesDataGenerated(FrameFeaturesDataEventArgs e) { Calls.Add("FrameFeaturesDataGenerated"); }
			protected override void OnPowerUpdated(PowerEventArgs e) { Calls.Add("PowerUpdated"); }
			protected override void OnNoisePowerUpdated(PowerEventArgs e) { Calls.Add("NoisePowerUpdated"); }
			protected override void OnStartOfSilence(StartOfSilenceEventArgs e) { Calls.Add("StartOfSilence"); }
			protected override void OnStartOfSpeech(StartOfSpeechEventArgs e) { Calls.Add("StartOfSpeech"); }
			protected override void OnPatternDataGenerated(PatternDataEventArgs e) { Calls.Add("PatternDataGenerated"); }
			protected override void OnVowelSoundGenerated(VowelSoundEventArgs e) { Calls.Add("VowelSoundGenerated"); }
			protected override void OnDiscSoundGenerated(DiscSoundEventArgs e) { Calls.Add("DiscSoundGenerated"); }
			protected override void OnMotionDataGenerated(MotionDataEventArgs e) { Calls.Add("MotionDataGenerated"); }
		}

		[Fact]
		public void Listener_ForwardsOnlyWhileEnabled_SignalsAttributeChanges_AndUnsubscribesOnDispose()
		{
			VJEngine engine = VJEngineTests.NewEngine();
			var listener = new RecordingListener(engine);
			int attributeChanges = 0;
			listener.AttributeChanged += () => attributeChanges++;

			VJEngineTests.EmulateAll(engine);
			// A new listener starts disabled, so nothing is forwarded.
			Assert.Empty(listener.Calls);

			listener.Enabled = true;
			listener.Enabled = true;
			// Setting the same value twice reaches OnEnabledChanged both times, so repeated
			// assignments are not filtered out.
			Assert.Equal(new[] { "Enabled True", "Enabled True" }, listener.Calls);

			listener.Calls.Clear();
			VJEngineTests.EmulateAll(engine);
			Assert.Equal(VJEngineTests.AllEvents, listener.Calls);

			listener.Signal();
			// One SignalAttributeChanged call raises AttributeChanged exactly once.
			Assert.Equal(1, attributeChanges);

			listener.Calls.Clear();
			// Calls is cleared first, so any forwarding after Dispose would show up as a non-empty
			// list.
			listener.Dispose();
			VJEngineTests.EmulateAll(engine);
			Assert.Empty(listener.Calls);
		}
	}
}
