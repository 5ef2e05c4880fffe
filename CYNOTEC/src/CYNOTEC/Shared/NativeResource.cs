/*
 * Allocates a zeroed four-byte native handle slot when constructed, hands its pointer to derived
 * types and through GetData, and frees it with DeleteHandle on disposal.
 */
using System;using System.Collections.Generic;using System.Linq;using System.Text;using System.Threading.Tasks;using CYNOTEC.Shared;using System.Runtime.ExceptionServices;
namespace CYNOTEC.Shared{public class NativeObject:IDisposable
 {
  protected unsafe ATL.NativeHandle* m_pData;

  private void Destructor()
   {
    Finalizer();
   }

  internal unsafe ATL.NativeHandle* GetData()
   {
    return(m_pData);
   }

  protected unsafe NativeObject()
   {
    ATL.NativeHandle* allocated=(ATL.NativeHandle*)Module1.@new(4u);
    ATL.NativeHandle* handle;
    // If the allocation yields null, m_pData stays null and cleanup skips the delete.
    if(allocated!= null)
    { *((int*)allocated)=0;handle=allocated;}
    else{handle=null;}
    m_pData=handle;
   }

  private unsafe void Finalizer()
   {
    ATL.NativeHandle* data=m_pData;
     if(data!=null)

      {
       Module1.DeleteHandle(data,1u);
       // Clearing the pointer makes a second Dispose do nothing.
       m_pData=null;
      }
   }

  [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]protected virtual void Dispose(bool disposing)
   {
     // Both branches run the same cleanup.
     if(disposing!=false)
     { Finalizer(); }
     else{

      Finalizer();}
   }

  public void Dispose()
   {
    Dispose(true);
    GC.SuppressFinalize(this);
   }
 }
}
