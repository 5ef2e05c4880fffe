/*
 * Exercises native-interop helpers: a read-only stream over unmanaged memory, a watchdog that owns
 * an unmanaged slot, a Using wrapper that disposes its target, and the watchdog's mapping of
 * integer result codes to a boolean or an exception. Memory for the stream tests comes from
 * Marshal.AllocHGlobal and is freed in finally blocks, so the stream only borrows it.
 * WatchdogProbe reads the watchdog's m_pData pointer, which lets a test look at the slot before
 * and after Dispose.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using CYNOTEC.Shared;
using Quanelin;
using Xunit;

namespace ManagedUpgradeHelpers.Tests
{
    public unsafe class CynotecTests
    {
        class Target : IDisposable
        {
            public bool Disposed;
            public void Dispose() { Disposed = true; }
        }

        /// <summary>
        /// Subclassed only to read m_pData as an IntPtr; the class adds nothing else to CWatchdog.
        /// </summary>
        class WatchdogProbe : CWatchdog
        {
            public IntPtr Slot { get { return (IntPtr)m_pData; } }
        }

        [Fact]
        public void NativeMemoryStream_ReadsNativeMemoryAndRefusesWriteAndSeek()
        {
            var bytes = new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 };
            IntPtr memory = Marshal.AllocHGlobal(bytes.Length);
            try
            {
                Marshal.Copy(bytes, 0, memory, bytes.Length);
                using (var stream = new NativeMemoryStream((byte*)memory, (uint)bytes.Length))
                {
                    var buffer = new byte[8];
                    // Reading 6 bytes at offset 2 leaves buffer[0] and buffer[1] at zero and fills
                    // the rest with 1 through 6. The second read asks for 8 bytes, but only 4 of
                    // the 10 remain, and a third read at the end returns 0.
                    Assert.Equal(6, stream.Read(buffer, 2, 6));
                    Assert.Equal(new byte[] { 0, 0, 1, 2, 3, 4, 5, 6 }, buffer);
                    Assert.Equal(6, stream.Position);
                    Assert.Equal(4, stream.Read(buffer, 0, 8));
                    Assert.Equal(new byte[] { 7, 8, 9, 10 }, new ArraySegment<byte>(buffer, 0, 4));
                    Assert.Equal(0, stream.Read(buffer, 0, 8));

                    // Seek, setting Position and Write each throw NotSupportedException, so the
                    // stream can only be read forward.
                    Assert.Throws<NotSupportedException>(() => stream.Seek(0, SeekOrigin.Begin));
                    Assert.Throws<NotSupportedException>(() => stream.Position = 0);
                    Assert.Throws<NotSupportedException>(() => stream.Write(buffer, 0, 1));
                }
            }
            finally
            {
                Marshal.FreeHGlobal(memory);
            }
        }

        [Fact]
        public void NativeMemoryStream_DisposeLeavesTheCallersMemory()
        {
            IntPtr memory = Marshal.AllocHGlobal(4);
            try
            {
                Marshal.WriteInt32(memory, 0x11223344);
                var stream = new NativeMemoryStream((byte*)memory, 4);
                // After Dispose, Read throws ObjectDisposedException, yet the value written
                // earlier is still in place. Disposing does not clear or free the caller's memory,
                // so FreeHGlobal in finally remains the caller's job.
                stream.Dispose();

                Assert.Throws<ObjectDisposedException>(() => stream.Read(new byte[4], 0, 4));
                Assert.Equal(0x11223344, Marshal.ReadInt32(memory));
            }
            finally
            {
                Marshal.FreeHGlobal(memory);
            }
        }

        [Fact]
        public void Watchdog_DisposeFreesItsHandleSlotOnce()
        {
            var watchdog = new WatchdogProbe();
            Assert.NotEqual(IntPtr.Zero, watchdog.Slot);
            // A new watchdog holds a non-null slot whose first 32-bit value is 0. Dispose resets
            // the pointer to zero, and a second Dispose leaves it at zero.
            Assert.Equal(0, Marshal.ReadInt32(watchdog.Slot));

            watchdog.Dispose();
            Assert.Equal(IntPtr.Zero, watchdog.Slot);
            watchdog.Dispose();
            Assert.Equal(IntPtr.Zero, watchdog.Slot);
        }

        [Fact]
        public void Using_DisposesItsTargetAndRefusesCopies()
        {
            var target = new Target();
            var wrapper = new Using<Target>(target);
            // op_MemberSelection returns the wrapped object itself.
            Assert.Same(target, wrapper.op_MemberSelection());

            wrapper.Dispose();
            Assert.True(target.Disposed);
            // Building a Using from another Using throws InvalidOperationException, so a second
            // wrapper cannot take over the same target.
            Assert.Throws<InvalidOperationException>(() => new Using<Target>(wrapper));
        }

        /// <summary>
        /// Result 0 gives true, and every other code in this list, including 1 and 2, gives false
        /// instead of an exception.
        /// </summary>
        [Theory]
        [InlineData(0, true)]
        [InlineData(1, false)]
        [InlineData(unchecked((int)0x810C0005), false)]
        [InlineData(unchecked((int)0x80070005), false)]
        [InlineData(unchecked((int)0x80040154), false)]
        [InlineData(2, false)]
        public void Watchdog_ReturnOrThrow_MapsResultCodes(int result, bool expected)
        {
            using (var watchdog = new CWatchdog())
            {
                Assert.Equal(expected, watchdog.ReturnOrThrow(result));
            }
        }

        [Fact]
        public void Watchdog_ReturnOrThrow_ThrowsOtherFailures()
        {
            using (var watchdog = new CWatchdog())
            {
                // Other failure codes throw. The first exception carries the code as its HResult,
                // and the next code becomes an OutOfMemoryException.
                var failure = Assert.ThrowsAny<Exception>(() => watchdog.ReturnOrThrow(unchecked((int)0x80004005)));
                Assert.Equal(unchecked((int)0x80004005), failure.HResult);
                Assert.Throws<OutOfMemoryException>(() => watchdog.ReturnOrThrow(unchecked((int)0x8007000E)));
            }
        }
    }
}
