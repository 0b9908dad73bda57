/*
 * Pairs a native MLP adaptation object with managed settings: file paths, layer sizes and several
 * float parameters. The constructor gets the native pointer from NativeModule and then calls Reset
 * to fill in the defaults. Each property only reads or writes its backing field, and no setter
 * changes any other field. Dispose returns the pointer to NativeModule once through ReleaseNative
 * and nulls it, so repeated Dispose calls are harmless.
 */
using System;

namespace GALVELOR.Engine
{
        public unsafe class MLPAdaptation : IDisposable
        {
            /// <summary>
            /// Owned pointer: it is assigned in the constructor and nulled by ReleaseNative after
            /// deletion, and that null is what makes a repeated release a no-op.
            /// </summary>
            protected vj.engine.Adaptation* m_adaptation;
            protected string _InputNormFilePath;
            protected string _InputWeightFilePath;
            protected string _OutputWeightFilePath;
            protected string _OutputLINFilePath;
            protected int _NumFeats;
            protected int _NumWinSize;
            protected int _NumInput;
            protected int _NumHidden;
            protected int _NumOutput;
            protected float _Mu;
            protected float _Nu;
            protected float _Alpha;
            protected float _Beta;
            protected float _LearnRate;
            protected float _StopError;

        public MLPAdaptation()
        {
            // The pointer is obtained first and Reset follows, so a new instance already holds its
            // native object when the defaults are assigned.
            m_adaptation = NativeModule.CreateAdaptation();
            Reset();
        }

        private unsafe void ReleaseNative()
        {
            // Copies the field into a local, deletes through NativeModule only if it is non-null,
            // then clears the field; a second call sees null and returns without deleting again.
            vj.engine.Adaptation* adaptation = m_adaptation;
            if (adaptation != null)
            {
                NativeModule.DeleteAdaptation(adaptation, 1u);
                m_adaptation = null;
            }
        }

        // Properties.

        public string InputNormFilePath
        {
            get
            {
                return this._InputNormFilePath;
            }
            set
            {
                // Setters store values without validation; null or empty paths and zero or
                // negative sizes are accepted as given.
                this._InputNormFilePath = value;
            }
        }

        public string InputWeightFilePath
        {
            get
            {
                return this._InputWeightFilePath;
            }
            set
            {
                this._InputWeightFilePath = value;
            }
        }

        public string OutputWeightFilePath
        {
            get
            {
                return this._OutputWeightFilePath;
            }
            set
            {
                this._OutputWeightFilePath = value;
            }
        }

        public string OutputLINFilePath
        {
            get
            {
                return this._OutputLINFilePath;
            }
            set
            {
                this._OutputLINFilePath = value;
            }
        }

        public int NumFeats
        {
            get
            {
                return this._NumFeats;
            }
            set
            {
                // Changing NumFeats does not update NumInput; if NumFeats is set to 13 with the
                // window size left at 7, NumInput stays 182 unless it is also set to 91.
                this._NumFeats = value;
            }
        }

        public int NumWinSize
        {
            get
            {
                return this._NumWinSize;
            }
            set
            {
                // NumWinSize is likewise independent of NumInput, so both must be changed together
                // to keep NumInput equal to NumFeats times NumWinSize.
                this._NumWinSize = value;
            }
        }

        public int NumInput
        {
            get
            {
                return this._NumInput;
            }
            set
            {
                // NumInput is stored separately rather than computed from NumFeats and NumWinSize,
                // so a caller can set a value that disagrees with their product.
                this._NumInput = value;
            }
        }

        public int NumHidden
        {
            get
            {
                return this._NumHidden;
            }
            set
            {
                this._NumHidden = value;
            }
        }

        public int NumOutput
        {
            get
            {
                return this._NumOutput;
            }
            set
            {
                this._NumOutput = value;
            }
        }

        public float Mu
        {
            get
            {
                return this._Mu;
            }
            set
            {
                this._Mu = value;
            }
        }

        public float Nu
        {
            get
            {
                return this._Nu;
            }
            set
            {
                this._Nu = value;
            }
        }

        public float Alpha
        {
            get
            {
                return this._Alpha;
            }
            set
            {
                this._Alpha = value;
            }
        }

        public float Beta
        {
            get
            {
                return this._Beta;
            }
            set
            {
                this._Beta = value;
            }
        }

        public float LearnRate
        {
            get
            {
                return this._LearnRate;
            }
            set
            {
                this._LearnRate = value;
            }
        }

        public float StopError
        {
            get
            {
                return this._StopError;
            }
            set
            {
                this._StopError = value;
            }
        }


        // Coupling methods.

        public void Reset()
        {
            this._InputNormFilePath = null;
            this._InputWeightFilePath = null;
            this._OutputWeightFilePath = null;
            this._OutputLINFilePath = null;
            // NumFeats of 26 with a window size of 7 gives the default input size: 26 × 7 = 182.
            this._NumFeats = 26;
            this._NumWinSize = 7;
            // Setting NumInput here as a literal keeps it in step only with these two defaults; if
            // either default changes, this line must be changed to match.
            this._NumInput = 182;
            this._NumHidden = 50;
            // NumOutput starts at -1, unlike the other sizes, and Reset stores that value as it
            // is.
            this._NumOutput = -1;
            this._Mu = 0f;
            this._Nu = 0f;
            // Alpha and Beta both default to 1, while Mu and Nu default to 0.
            this._Alpha = 1f;
            this._Beta = 1f;
            // The learning rate and stop error defaults are small fixed values; Reset restores
            // them, overwriting any values set earlier.
            this._LearnRate = 0.008f;
            this._StopError = 0.005f;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Native release happens only when disposing is true, that is, through the public
                // Dispose; a false argument releases nothing.
                this.ReleaseNative();
            }
        }

        public void Dispose()
        {
            // Dispose(true) runs before SuppressFinalize, so the native pointer is already nulled
            // by the time finalization is suppressed.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
