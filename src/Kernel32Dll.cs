/*
 * Declares the ANSI OS version structure and the GetVersionExA import. Before the call, a caller
 * sets dwOSVersionInfoSize to the size of the structure it passes.
 */
using System.Runtime.InteropServices;

namespace Launcher {
	public class Kernel32Dll {
		public enum PlatformID : uint
		{
			VER_PLATFORM_WIN32s = 0,
			VER_PLATFORM_WIN32_WINDOWS = 1,
			VER_PLATFORM_WIN32_NT = 2,
		}

		/// <summary>
		/// 156 bytes; the fields up to szCSDVersion (148 bytes) are the older OSVERSIONINFOA.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct OSVERSIONINFOEXA
		{
			public uint dwOSVersionInfoSize;
			public uint dwMajorVersion;
			public uint dwMinorVersion;
			public uint dwBuildNumber;
			public uint dwPlatformId;
			/// <summary>
			/// Marshalled inline as 128 ANSI characters, not as a pointer.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
			public string szCSDVersion;
			public ushort wServicePackMajor;
			public ushort wServicePackMinor;
			public ushort wSuiteMask;
			/// <summary>
			/// One byte each, as in the native layout; widening these would shift the structure
			/// size.
			/// </summary>
			public byte wProductType;
			public byte wReserved;
		}

		/// <summary>
		/// Returns nonzero on success and zero on failure.
		/// </summary>
		[DllImport("kernel32.dll")]
		public static extern int GetVersionExA(ref OSVERSIONINFOEXA versionInformation);
	}
}
