// Plain stand-in for the native speech engine's module functions that create and delete its
// adaptation objects. It lies in the global namespace, where the managed classes reach it.
using System;
using System.Runtime.InteropServices;

internal static unsafe class NativeModule
{
    public static vj.engine.HmmAdaptation* CreateHmmAdaptation()
    {
        return (vj.engine.HmmAdaptation*)Marshal.AllocHGlobal(sizeof(vj.engine.HmmAdaptation));
    }

    public static vj.engine.Adaptation* CreateAdaptation()
    {
        return (vj.engine.Adaptation*)Marshal.AllocHGlobal(sizeof(vj.engine.Adaptation));
    }

    public static vj.engine.PitchAdaptation* CreatePitchAdaptation()
    {
        return (vj.engine.PitchAdaptation*)Marshal.AllocHGlobal(sizeof(vj.engine.PitchAdaptation));
    }

    // The flags follow the native deleting destructor: bit 1 frees the memory, and every caller
    // passes 1.
    public static void DeleteHmmAdaptation(vj.engine.HmmAdaptation* adaptation, uint flags)
    {
        Free(adaptation, flags);
    }

    public static void DeleteAdaptation(vj.engine.Adaptation* adaptation, uint flags)
    {
        Free(adaptation, flags);
    }

    public static void DeletePitchAdaptation(vj.engine.PitchAdaptation* adaptation, uint flags)
    {
        Free(adaptation, flags);
    }

    private static void Free(void* native, uint flags)
    {
        if ((flags & 1u) != 0)
        {
            Marshal.FreeHGlobal((IntPtr)native);
        }
    }
}
