using System;
using System.Runtime.InteropServices;

/// <summary>
/// This library's global (native) functions that its classes call: operator new, the handle
/// slot's assignment and deleting destructor, and the HRESULT throw. Native memory comes from the
/// process heap (Marshal.AllocHGlobal); a handle slot holds an interface pointer that is
/// reference-counted through Marshal.AddRef/Release.
/// </summary>
internal static unsafe class Module1
{
    /// <summary>
    /// operator new: size bytes of native memory; throws OutOfMemoryException when none is left.
    /// </summary>
    internal static void* @new(uint size)
    {
        return (void*)Marshal.AllocHGlobal((IntPtr)size);
    }

    /// <summary>
    /// Assigns an interface pointer to a handle slot: the new pointer is AddRef'd and the old one
    /// Released; AssignHandle(slot, 0) empties the slot. A null slot (an object already disposed) is
    /// left alone, as ATL's AtlComPtrAssign does.
    /// </summary>
    internal static void AssignHandle(ATL.NativeWatchdogHandle* slot, int value)
    {
        if (slot == null)
            return;
        int old = *(int*)slot;
        if (old == value)
            return;
        if (value != 0)
            Marshal.AddRef((IntPtr)value);
        *(int*)slot = value;
        if (old != 0)
            Marshal.Release((IntPtr)old);
    }

    /// <summary>
    /// Deleting destructor of a handle slot: releases what it holds, then frees the slot itself
    /// when bit 0 of flags is set.
    /// </summary>
    internal static void* DeleteHandle(ATL.NativeHandle* slot, uint flags)
    {
        AssignHandle((ATL.NativeWatchdogHandle*)slot, 0);
        if ((flags & 1u) != 0)
            Marshal.FreeHGlobal((IntPtr)slot);
        return slot;
    }

    /// <summary>
    /// Throws the exception of a failure HRESULT; returns for a success code.
    /// </summary>
    internal static void ThrowIfFailed(int hr)
    {
        if (hr < 0)
            Marshal.ThrowExceptionForHR(hr);
    }
}
