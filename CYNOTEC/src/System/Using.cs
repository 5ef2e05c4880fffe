/*
 * Wraps one disposable value, returns it from op_MemberSelection and op_Implicit, and disposes it
 * when the wrapper is disposed; the copy constructor always throws.
 */
using System;using System.Collections.Generic;
namespace System{public class Using<_Type>:IDisposable where _Type:IDisposable
 {
  private _Type t;

  public _Type op_MemberSelection() { return (t); }

  public _Type op_Implicit() { return (t); }

  private void DisposeTarget()
   {
    if((object)t!=null)

     {
      IDisposable target=(IDisposable)t;
      if(target!= null){target.Dispose();}
     }
   }

  public Using(_Type t)
   {
    this.t=t;
   }

  public Using(Using<_Type> other)
   {
    throw new InvalidOperationException("You should not make copies of this class.");
   }

  protected virtual void Dispose(bool disposing)
   {
    // Dispose(false) leaves the wrapped value alone.
    if(disposing!=false)
    { DisposeTarget(); }
   }

  public void Dispose()
   {
    Dispose(true);
    GC.SuppressFinalize(this);
   }
 }
}
