/*
 * Checks the three native adaptation wrappers. Each one has defaults that Reset brings back, holds
 * a native object until Dispose, and can be disposed twice without failing. Each nested subclass
 * exposes the protected m_adaptation pointer through OwnsNative, so a test can see when the native
 * object is released. The expected values are boxed into object arrays, so every literal must have
 * the same type as its property.
 */
using Xunit;

namespace GALVELOR.Engine.Tests
{
	public class AdaptationTests
	{
		class OwnedHMMAdaptation : HMMAdaptation
		{
			/// <summary>
			/// m_adaptation is a pointer, so it can only be read in unsafe code; null means the
			/// native object has been released.
			/// </summary>
			public unsafe bool OwnsNative { get { return m_adaptation != null; } }
		}

		class OwnedMLPAdaptation : MLPAdaptation
		{
			public unsafe bool OwnsNative { get { return m_adaptation != null; } }
		}

		class OwnedPitchAdaptation : PitchAdaptation
		{
			public unsafe bool OwnsNative { get { return m_adaptation != null; } }
		}

		[Fact]
		public void HMMAdaptation_Defaults_Reset_AndDisposeReleasesOnce()
		{
			var hmm = new OwnedHMMAdaptation();
			hmm.NumFeats = 1;
			hmm.InputBMMFilePath = "in.bmm";
			hmm.DoForced = true;
			hmm.Reset();

			// Every value that was changed is back at its default after Reset: 26 features, null
			// for the input path and false for DoForced.
			Assert.Equal(new object[] { 26, 26, 2, 0f, false, null }, new object[] { hmm.NumFeats, hmm.NumStride, hmm.NormType, hmm.Mu, hmm.DoForced, hmm.InputBMMFilePath });
			Assert.True(hmm.OwnsNative);
			hmm.Dispose();
			Assert.False(hmm.OwnsNative);
			// A second Dispose must not throw now that the handle is null.
			hmm.Dispose();
		}

		[Fact]
		public void MLPAdaptation_Defaults_Reset_AndDisposeReleasesOnce()
		{
			var mlp = new OwnedMLPAdaptation();
			// Written as 0f and 1f because a boxed int is not equal to a boxed float of the same
			// value; 182 equals 26 × 7.
			Assert.Equal(new object[] { 26, 7, 182, 50, -1, 0f, 0f, 1f, 1f, 0.008f, 0.005f },
				new object[] { mlp.NumFeats, mlp.NumWinSize, mlp.NumInput, mlp.NumHidden, mlp.NumOutput, mlp.Mu, mlp.Nu, mlp.Alpha, mlp.Beta, mlp.LearnRate, mlp.StopError });
			mlp.NumHidden = 10;
			mlp.OutputWeightFilePath = "out.wts";
			mlp.Reset();
			Assert.Equal(50, mlp.NumHidden);
			// Reset also clears a path that was set, back to null.
			Assert.Null(mlp.OutputWeightFilePath);

			Assert.True(mlp.OwnsNative);
			mlp.Dispose();
			Assert.False(mlp.OwnsNative);
			mlp.Dispose();
		}

		[Fact]
		public void PitchAdaptation_Defaults_Reset_AndDisposeReleasesOnce()
		{
			var pitch = new OwnedPitchAdaptation();
			pitch.MaxFreq = 1;
			pitch.OutputPitchFilePath = "out.f0";
			pitch.Reset();

			// MaxFreq returns from 1 to 500, and the output path returns to null.
			Assert.Equal(new object[] { 200, 20, 9, 50, 500, null }, new object[] { pitch.NumAdaptFrames, pitch.NumInitIgnoreFrames, pitch.NumEndIgnoreFrames, pitch.MinFreq, pitch.MaxFreq, pitch.OutputPitchFilePath });
			Assert.True(pitch.OwnsNative);
			pitch.Dispose();
			Assert.False(pitch.OwnsNative);
			pitch.Dispose();
		}
	}
}
