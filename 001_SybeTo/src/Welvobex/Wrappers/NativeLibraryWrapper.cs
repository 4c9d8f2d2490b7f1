/*
 * Win32 imports to load a DLL at run time, find an exported function by name and unload it; the
 * handle from LoadLibrary feeds GetProcAddress and FreeLibrary.
 */
using System;
using System.Runtime.InteropServices;

namespace Welvobex.Wrappers
{
    public static class NativeLibraryWrapper
    {
        [DllImport("Kernel32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true, CharSet = CharSet.Ansi)]
        public static extern IntPtr LoadLibrary([MarshalAs(UnmanagedType.LPStr)] string lpFileName);

        [DllImport("Kernel32.dll", CharSet = CharSet.Auto)]
        public static extern bool FreeLibrary(IntPtr module);

        /// <summary>
        /// ExactSpelling with Ansi suits GetProcAddress, which kernel32 exports only in an ANSI
        /// form.
        /// </summary>
        [DllImport("kernel32", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public extern static IntPtr GetProcAddress(IntPtr hModule, string lpProcName);

        [DllImport("Kernel32.dll")]
        public static extern uint GetLastError();
    }
}
