/*
 * Declares static P/Invoke entry points into the native pskreporter.dll. Every import uses the
 * Cdecl calling convention and marshals strings as UTF-16, and each returns a native int status
 * whose meaning is left to callers.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace VarAC
{
    public class pskreporter_class
    {
        [DllImport("pskreporter.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern int ReporterInitialize(String hostname, String port);

        [DllImport("pskreporter.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern int ReporterSeenCallsign(String remoteInformation, String localInformation, UInt32 flags);
        
        [DllImport("pskreporter.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern int ReporterGetInformation([MarshalAs(UnmanagedType.LPWStr), Out()] StringBuilder error_message, ref int length);

        [DllImport("pskreporter.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern int ReporterTickle();
        
        [DllImport("pskreporter.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern int ReporterUninitialize();
    }

    
}
