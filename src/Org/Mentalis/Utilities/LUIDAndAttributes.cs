/*
 * Declares byte-packed, sequential structs that follow the Win32 LUID and LUID_AND_ATTRIBUTES
 * layouts, for use in native interop calls.
 */
using System;
using System.Runtime.InteropServices;

namespace Org.Mentalis.Utilities {
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	internal struct LUID {
		public Int32 LowPart;
		public Int32 HighPart;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	internal struct LUID_AND_ATTRIBUTES {
		public LUID pLuid;
		public Int32 Attributes;
	}
}
