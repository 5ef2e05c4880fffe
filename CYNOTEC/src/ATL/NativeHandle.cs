using System.Runtime.CompilerServices;using System.Runtime.InteropServices;
namespace ATL{[StructLayout(LayoutKind.Sequential,Size=4)][NativeCppClass]public unsafe struct NativeHandle
 {
  /// <summary>
  /// Zeroes the target's int first, then passes it to AssignHandle with the source's int.
  /// </summary>
  public static void CopyFrom(NativeHandle* target,NativeHandle* source)
   {
    *((int*)target)=0;Module1.AssignHandle((NativeWatchdogHandle*)target,*((int*)source));
   }
 }
}
