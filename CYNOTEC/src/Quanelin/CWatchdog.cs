using System;
using CYNOTEC.Shared;
using TUniformTime=System.Int64;
using TimeStampMinutes=System.UInt64;
using System.Runtime.ExceptionServices;
namespace Quanelin{public class CWatchdog:NativeObject
 {
  /// <summary>
  /// Zero gives true; one and the three listed codes give false; any other code goes to
  /// ThrowIfFailed, then false if ThrowIfFailed returns.
  /// </summary>
  internal bool ReturnOrThrow(int result)
   {
    if(0==result)
     { return(true); }
    if(1==result)
     { return(false); }
    if(-2129919995==result)
     { return(false); }
    if(-2147024891==result)
     { return(false); }
    if(-2147221164==result)
     { return(false); }
    Module1.ThrowIfFailed(result);
    return(false);
   }

  private void Destructor()
   {
    unsafe{Module1.AssignHandle((ATL.NativeWatchdogHandle*)m_pData,0);}
   }

  private void Finalizer()
   {
    unsafe{Module1.AssignHandle((ATL.NativeWatchdogHandle*)m_pData,0);}
   }

  /// <summary>
  /// Base disposal runs in finally even if AssignHandle throws.
  /// </summary>
  [HandleProcessCorruptedStateExceptions]protected override void Dispose(bool disposing)
   {
     if(disposing!=false)
      {try{unsafe{Module1.AssignHandle((ATL.NativeWatchdogHandle*)m_pData,0);}

}finally
        {base.Dispose(true);}}
     else{try{unsafe{Module1.AssignHandle((ATL.NativeWatchdogHandle*)m_pData,0);}

}finally{base.Dispose(false);}}
   }
 }
}
