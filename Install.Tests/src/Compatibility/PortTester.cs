/*
 * Finds whether a local TCP port is in use by reading the system TCP table, with owning process
 * ids, through GetExtendedTcpTable from iphlpapi.dll. GetTcpTable copies the native table into
 * managed row structs, and IsPortTaken scans them for the port. The structs mirror the native
 * layout, so their field order and sizes must not change.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;

namespace Install.Tests.Compatibility {
	class PortTester {

		[DllImport("iphlpapi.dll", SetLastError = true)]
		private static extern uint GetExtendedTcpTable(IntPtr pTcpTable,
																								 ref int dwOutBufLen,
																								 bool sort,
																								 int ipVersion,
																								 TCP_TABLE_CLASS tblClass,
																								 uint reserved = 0);

		public enum MIB_TCP_STATE {
			MIB_TCP_STATE_CLOSED = 1,
			MIB_TCP_STATE_LISTEN = 2,
			MIB_TCP_STATE_SYN_SENT = 3,
			MIB_TCP_STATE_SYN_RCVD = 4,
			MIB_TCP_STATE_ESTAB = 5,
			MIB_TCP_STATE_FIN_WAIT1 = 6,
			MIB_TCP_STATE_FIN_WAIT2 = 7,
			MIB_TCP_STATE_CLOSE_WAIT = 8,
			MIB_TCP_STATE_CLOSING = 9,
			MIB_TCP_STATE_LAST_ACK = 10,
			MIB_TCP_STATE_TIME_WAIT = 11,
			MIB_TCP_STATE_DELETE_TCB = 12,
		}

		public struct MIB_TCPROW_OWNER_PID {
			public uint state;
			public uint localAddr;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=4)]
			public byte[] localPort;
			public uint remoteAddr;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=4)]
			public byte[] remotePort;
			public uint owningPid;

			public uint ProcessId {
				get { return this.owningPid; }
			}

			public IPAddress LocalAddress {
				get {
					return new IPAddress(this.localAddr);
				}
			}

			/// <summary>
			/// Port bytes arrive in network order: port 8081 (0x1F91) comes as 0x1F, 0x91. Swapped
			/// to 0x91, 0x1F, BitConverter reads them as 0x1F91 on a little-endian machine.
			/// </summary>
			public ushort LocalPort {
				get {
					return BitConverter.ToUInt16(new byte[2] { this.localPort[1], this.localPort[0] }, 0);
				}
			}

			public IPAddress RemoteAddress {
				get {
					return new IPAddress(this.remoteAddr);
				}
			}

			public ushort RemotePort {
				get {
					return BitConverter.ToUInt16(new byte[2] { this.remotePort[1], this.remotePort[0] }, 0);
				}
			}

			public MIB_TCP_STATE State {
				get {
					return (MIB_TCP_STATE)state;
				}
			}

		}

		public enum TCP_TABLE_CLASS {
			TCP_TABLE_BASIC_LISTENER,
			TCP_TABLE_BASIC_CONNECTIONS,
			TCP_TABLE_BASIC_ALL,
			TCP_TABLE_OWNER_PID_LISTENER,
			TCP_TABLE_OWNER_PID_CONNECTIONS,
			TCP_TABLE_OWNER_PID_ALL,
			TCP_TABLE_OWNER_MODULE_LISTENER,
			TCP_TABLE_OWNER_MODULE_CONNECTIONS,
			TCP_TABLE_OWNER_MODULE_ALL
		}

		/// <summary>
		/// Only dwNumEntries is read through this struct; its array length is fixed at 1, so the
		/// rows are read from the buffer one by one.
		/// </summary>
		public struct MIB_TCPTABLE_OWNER_PID {
			public uint dwNumEntries;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=1, ArraySubType = UnmanagedType.Struct)]
			public MIB_TCPROW_OWNER_PID[] table;
		}

		private static MIB_TCPROW_OWNER_PID[] GetTcpTable()
		{
			MIB_TCPROW_OWNER_PID[] tTable = null;
			int buffSize = 0;
			// The first call, with no buffer, only reports the needed size in buffSize, and the
			// second call fills the buffer. A nonzero result, as when the table grew between the
			// two calls, makes the method return null.
			uint result = GetExtendedTcpTable(IntPtr.Zero, ref buffSize,
		true, 2, TCP_TABLE_CLASS.TCP_TABLE_OWNER_PID_ALL);
			IntPtr buffTable = Marshal.AllocHGlobal(buffSize);

			try {
				result = GetExtendedTcpTable(buffTable, ref buffSize, true, 2, TCP_TABLE_CLASS.TCP_TABLE_OWNER_PID_ALL);
				if (result != 0)
					return tTable;

				MIB_TCPTABLE_OWNER_PID tableRow = (MIB_TCPTABLE_OWNER_PID)Marshal.PtrToStructure(buffTable, typeof(MIB_TCPTABLE_OWNER_PID));
				int rowStructSize = Marshal.SizeOf(typeof(MIB_TCPROW_OWNER_PID));
				tTable = new MIB_TCPROW_OWNER_PID[tableRow.dwNumEntries];

				// Rows begin after the 4-byte dwNumEntries, and each row is 24 bytes (six 4-byte
				// fields), so row index 2 starts at offset 4 + 2 × 24 = 52.
				IntPtr rowPtr = (IntPtr)((long)buffTable + 4);
				for (int i = 0; i < tableRow.dwNumEntries; i++) {
					MIB_TCPROW_OWNER_PID tcpRow = (MIB_TCPROW_OWNER_PID)Marshal.PtrToStructure(rowPtr, typeof(MIB_TCPROW_OWNER_PID));
					tTable[i] = tcpRow;
					rowPtr = (IntPtr)((long)rowPtr + rowStructSize);
				}
			} finally {
				Marshal.FreeHGlobal(buffTable);
			}

			return tTable;
		}

        /// <summary>
        /// Any state and any local address count. The first row with the port sets pid and returns
        /// true; otherwise pid is left unchanged, and a null table gives false.
        /// </summary>
        public static bool IsPortTaken(ushort port, ref uint pid) {
			MIB_TCPROW_OWNER_PID[] tcpTable = GetTcpTable();
            if (tcpTable != null) {
				foreach (MIB_TCPROW_OWNER_PID row in tcpTable)
					if (row.LocalPort == port) {
						pid = row.ProcessId;
						return true;
					}
            }

            return false;
        }
    }
}
