/*
 * Exposes a block of native memory of a given size as a forward-only, read-only Stream. Read
 * copies bytes out and advances an internal position. Seeking, writing and flushing throw
 * NotSupportedException. Disposal only clears the pointer and does not release the memory, so any
 * read after disposal throws ObjectDisposedException.
 */
using System;
using System.IO;
using System.Runtime.ExceptionServices;
using CYNOTEC.Shared;
namespace CYNOTEC.Shared{public unsafe class NativeMemoryStream:System.IO.Stream
 {
  private byte* _data;
  private uint _size;
  private uint _position;

  public NativeMemoryStream(byte* data,uint size)
   {
    // The flag lets the finally block dispose the base stream only if the field assignments did
    // not finish.
    bool initialized=false;try
     {
      _data=data;_size=size;_position=0;initialized=true;}
    finally{
     if(initialized==false){base.Dispose(true);}}
   }

  public override bool CanRead { get{return(true);} }

  public override bool CanSeek { get{return(false);} }

  public override bool CanWrite { get{return(false);} }

  public override long Length { get{return((long)_size);} }

  /// <summary>
  /// Setting Position always throws, because the setter goes through Seek.
  /// </summary>
  public override long Position { get{return((long)_position);} set{Seek(value,SeekOrigin.Begin);} }

  public override void Flush()
   {
    throw new NotSupportedException();
   }

  public override long Seek(long offset,SeekOrigin origin)
   {
    throw new NotSupportedException();
   }

  public override void SetLength(long length)
   {
    throw new NotSupportedException();
   }

  /// <summary>
  /// Copies up to count bytes from the current position of the native memory and moves the
  /// position past them; returns 0 at the end.
  /// </summary>
  public override int Read(byte[] buffer,int offset,int count)
   {
    if(_data==null){throw new ObjectDisposedException(GetType().Name);}
    if(buffer==null){throw new ArgumentNullException("buffer");}
    if(offset<0||count<0||buffer.Length-offset<count){throw new ArgumentOutOfRangeException("count");}
    // Position never passes size, so this unsigned difference does not wrap. For example, size 10,
    // position 7 and count 5 give available 3, read 3 and position 10, and the next call returns
    // 0.
    uint available=_size-_position;
    int read=(uint)count<available?count:(int)available;
    if(read>0)
     { System.Runtime.InteropServices.Marshal.Copy((IntPtr)(_data+_position),buffer,offset,read);_position+=(uint)read;}
    return(read);
   }

  public override void Write(byte[] buffer,int offset,int count)
   {
    throw new NotSupportedException();
   }

  private void Destructor()
   {
    Finalizer();
   }

  private void Finalizer()
   {
    _data=null;
   }

  [HandleProcessCorruptedStateExceptions]protected override void Dispose(bool disposing)
   {
     if(disposing!=false)
     { try{Destructor();}finally{base.Dispose(true);}}
     else{try{Finalizer();}finally{base.Dispose(false);}}
   }
 }
}
