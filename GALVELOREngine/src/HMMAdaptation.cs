/*
 * Pairs a native HMM adaptation object with a set of managed settings. The constructor gets the
 * native pointer from NativeModule and then calls Reset to load default settings. The properties
 * only read and write the managed fields. Dispose hands the pointer back to NativeModule through
 * ReleaseNative, after which the field is null and later Dispose calls do nothing.
 */
using System;

namespace GALVELOR.Engine
{
    public unsafe class HMMAdaptation : IDisposable
    {
        /// <summary>
        /// Set by the constructor and cleared to null by ReleaseNative; the null check there relies
        /// on this field being nulled after deletion.
        /// </summary>
        protected vj.engine.HmmAdaptation* m_adaptation;
        protected string _InputBMMFilePath;
        protected string _InputEBMMFilePath;
        protected string _OutputBMMFilePath;
        protected int _NumFeats;
        protected int _NumStride;
        protected int _NormType;
        protected float _Mu;
        protected bool _DoForced;

        public HMMAdaptation()
        {
            // The native object is created before Reset runs; Reset only assigns managed fields
            // and never touches this pointer.
            m_adaptation = NativeModule.CreateHmmAdaptation();
            Reset();
        }

        private unsafe void ReleaseNative()
        {
            // Reads the field once into a local, deletes only when it is non-null, then nulls the
            // field, so a second Dispose finds null and skips the delete.
            vj.engine.HmmAdaptation* hmmadaptation = m_adaptation;
            if (hmmadaptation != null)
            {
                NativeModule.DeleteHmmAdaptation(hmmadaptation, 1u);
                m_adaptation = null;
            }
        }

        // Properties.
        public string InputBMMFilePath
        {
            get
            {
                return this._InputBMMFilePath;
            }
            set
            {
                // Like every setter here, this stores the value unchecked; nulls, empty paths and
                // negative or zero numbers are kept exactly as given.
                this._InputBMMFilePath = value;
            }
        }

        public string InputEBMMFilePath
        {
            get
            {
                return this._InputEBMMFilePath;
            }
            set
            {
                this._InputEBMMFilePath = value;
            }
        }

        public string OutputBMMFilePath
        {
            get
            {
                return this._OutputBMMFilePath;
            }
            set
            {
                this._OutputBMMFilePath = value;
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
                this._NumFeats = value;
            }
        }

        public int NumStride
        {
            get
            {
                return this._NumStride;
            }
            set
            {
                this._NumStride = value;
            }
        }

        public int NormType
        {
            get
            {
                return this._NormType;
            }
            set
            {
                this._NormType = value;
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

        public bool DoForced
        {
            get 
            {
                return this._DoForced;
            }
            set
            {
                this._DoForced = value;
            }
        }

        // Coupling methods.

        public void Reset()
        {
            // Each setting goes back to its default, including paths set to null, while the native
            // pointer stays as it is; calling Reset again after changes restores the same values.
            this._InputBMMFilePath = null;
            this._InputEBMMFilePath = null;
            this._OutputBMMFilePath = null;
            // Feature count and stride both default to 26.
            this._NumFeats = 26;
            this._NumStride = 26;
            this._NormType = 2;
            this._Mu = 0f;
            this._DoForced = false;
        }

        protected virtual void Dispose(bool disposing)
        {
            // Native memory is released only on the explicit Dispose path; with a false argument
            // this method releases nothing.
            if (disposing)
            {
                this.ReleaseNative();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Dispose(true) runs before SuppressFinalize, so the native pointer is already
            // released and nulled when the call returns.
            GC.SuppressFinalize(this);
        }
    }
}
