// Plain stand-in for the native speech engine, which works on a microphone and can't be had here.
// It keeps only the state that the managed VJEngine reports, produces no audio and raises no
// callbacks: whoever plays the engine calls IVJEngineNativeListener itself.
using System.Runtime.InteropServices;

namespace vj.engine
{
    public struct VJEngineWrapper
    {
        internal int InitState;
        internal bool IsStarted;
    }

    public static unsafe class __Wrapper__VJEngine
    {
        private const int NotInitialized = 0;
        private const int Initialized = 1;

        public static VJEngineWrapper* Create()
        {
            VJEngineWrapper* engine = (VJEngineWrapper*)Marshal.AllocHGlobal(sizeof(VJEngineWrapper));
            engine->InitState = NotInitialized;
            engine->IsStarted = false;
            return engine;
        }

        public static void Delete(VJEngineWrapper* engine)
        {
            Marshal.FreeHGlobal((System.IntPtr)engine);
        }

        public static int Reset(VJEngineWrapper* engine)
        {
            engine->InitState = Initialized;
            return engine->InitState;
        }

        public static bool Start(VJEngineWrapper* engine)
        {
            engine->IsStarted = true;
            return true;
        }

        public static bool Stop(VJEngineWrapper* engine)
        {
            engine->IsStarted = false;
            return true;
        }

        public static int Get_InitState(VJEngineWrapper* engine)
        {
            return engine->InitState;
        }

        public static bool Get_IsStarted(VJEngineWrapper* engine)
        {
            return engine->IsStarted;
        }
    }

    public enum EngineStateChange
    {
        Stopped = 0,
        Started = 1
    }

    public enum ReaderStateChange
    {
        Closed = 0,
        Opened = 1
    }

    // The native event structs. Nothing reads their fields, so they have none.
    public struct AudioDataEventArgs { }
    public struct FrameDataEventArgs { }
    public struct FrameFeaturesDataEventArgs { }
    public struct PowerEventArgs { }
    public struct StartOfSilenceEventArgs { }
    public struct StartOfSpeechEventArgs { }
    public struct PatternDataEventArgs { }
    public struct VowelSoundEventArgs { }
    public struct DiscSoundEventArgs { }
    public struct MotionDataEventArgs { }

    // The native adaptation objects. The managed classes keep the settings; these are only owned.
    public struct HmmAdaptation { }
    public struct Adaptation { }
    public struct PitchAdaptation { }
}
