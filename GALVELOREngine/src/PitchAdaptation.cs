/*
 * Holds a native pitch-adaptation object along with managed settings: an output file path, frame
 * counts and a frequency range. The constructor creates the native object through NativeModule and
 * then applies defaults via Reset. The properties only read and write the managed fields, and
 * nothing here passes them to the native object. Dispose releases the native object once and
 * suppresses finalization.
 */
using System;

namespace GALVELOR.Engine
{
    public class PitchAdaptation : IDisposable
    {
        /// <summary>
        /// Owned by this instance; it becomes null after release, and ReleaseNative tests for that
        /// before deleting.
        /// </summary>
        protected unsafe vj.engine.PitchAdaptation* m_adaptation;

        #region Fields

        protected string _OutputPitchFilePath;
        protected int _NumAdaptFrames;
        protected int _NumInitIgnoreFrames;
        protected int _NumEndIgnoreFrames;
        protected int _MinFreq;
        protected int _MaxFreq;
        #endregion

        public unsafe PitchAdaptation()
        {
            m_adaptation = NativeModule.CreatePitchAdaptation();
            // Runs after native creation, so each new instance starts with the same defaults.
            Reset();
        }

        private unsafe void ReleaseNative()
        {
            // Reads the pointer once so the null test and the delete use the same value, then
            // nulls the field so a second Dispose releases nothing.
            vj.engine.PitchAdaptation* adaptation = m_adaptation;
            if (adaptation != null)
            {
                NativeModule.DeletePitchAdaptation(adaptation, 1u);
                m_adaptation = null;
            }
        }

        #region Properties
        public string OutputPitchFilePath
        {
            get { return _OutputPitchFilePath; }
            set { _OutputPitchFilePath = value; }
        }
        public int NumAdaptFrames
        {
            get { return _NumAdaptFrames; }
            set { _NumAdaptFrames = value; }
        }
        public int NumInitIgnoreFrames
        {
            get { return _NumInitIgnoreFrames; }
            set { _NumInitIgnoreFrames = value; }
        }
        public int NumEndIgnoreFrames
        {
            get { return _NumEndIgnoreFrames; }
            set { _NumEndIgnoreFrames = value; }
        }
        public int MinFreq
        {
            get { return _MinFreq; }
            set { _MinFreq = value; }
        }
        public int MaxFreq
        {
            get { return _MaxFreq; }
            set { _MaxFreq = value; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Restores only the managed settings and leaves the native object as it is.
        /// </summary>
        public void Reset()
        {
            _OutputPitchFilePath = null;
            _NumAdaptFrames = 200;
            _NumInitIgnoreFrames = 20;
            _NumEndIgnoreFrames = 9;
            _MinFreq = 50;
            _MaxFreq = 500;
        }

        protected virtual void Dispose(bool disposing)
        {
            // Only a call with disposing true releases the native object; false leaves it in
            // place.
            if (disposing) { ReleaseNative(); }
        }
        public void Dispose()
        {
            Dispose(true);
            // Called after the release so the runtime skips any finalizer for this instance.
            System.GC.SuppressFinalize(this);
        }

        #endregion
    }
}
