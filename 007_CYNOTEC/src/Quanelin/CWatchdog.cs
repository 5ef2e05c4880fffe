using System;
using CYNOTEC.Shared;
using TUniformTime=System.Int64;
using TimeStampMinutes=System.UInt64;
using System.Runtime.ExceptionServices;
namespace Quanelin{public class CWatchdog:NativeObject
 {
  /// <summary>
  /// Zero gives true; one and the three listed codes give false; any other code goes to kx, then
  /// false if kx returns.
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
    Module1.kx(result);
    return(false);
   }

  private void Destructor()
   {
    unsafe{Module1.kp((ATL.NativeWatchdogHandle*)m_pData,0);}
   }

  private void Finalizer()
   {
    unsafe{Module1.kp((ATL.NativeWatchdogHandle*)m_pData,0);}
   }

  /// <summary>
  /// Base disposal runs in finally even if kp throws.
  /// </summary>
  [HandleProcessCorruptedStateExceptions]protected override void Dispose(bool disposing)
   {
     if(disposing!=false)
      {try{unsafe{Module1.kp((ATL.NativeWatchdogHandle*)m_pData,0);}

}finally
        {base.Dispose(true);}}
     else{try{unsafe{Module1.kp((ATL.NativeWatchdogHandle*)m_pData,0);}

}finally{base.Dispose(false);}}
   }
 }
}
