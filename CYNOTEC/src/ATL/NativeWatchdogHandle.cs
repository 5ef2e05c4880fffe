using System.Runtime.CompilerServices;using System.Runtime.InteropServices;
namespace ATL{
 /// <summary>
 /// The watchdog's native handle slot: four bytes holding the watchdog's interface pointer (zero
 /// when empty). Module1.AssignHandle assigns and releases it.
 /// </summary>
 [StructLayout(LayoutKind.Sequential,Size=4)][NativeCppClass]public unsafe struct NativeWatchdogHandle
 {
 }
}
