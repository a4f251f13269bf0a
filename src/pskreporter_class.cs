/*
 * Exposes the native pskreporter.dll reporting functions as public static methods, each gated by a
 * shared permission check. When the check fails, a wrapper returns -1 without calling into the
 * DLL; otherwise it passes the native integer result through unchanged. The class keeps no state,
 * so callers and the native library handle the order of initialize, report, tickle and
 * uninitialize.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Net.NetworkInformation;
using System.Windows;
using System.Text.Json;
using System.Net.Http;


namespace VarAC {
    public class pskreporter_class 
    {
        /// <summary>
        /// The imports use the cdecl calling convention and marshal strings as UTF-16 wide strings.
        /// </summary>
        [DllImport("pskreporter.dll", EntryPoint = "ReporterInitialize", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private extern static int dll_ReporterInitialize(string hostname, string port);
        [DllImport("pskreporter.dll", EntryPoint = "ReporterSeenCallsign", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private extern static int dll_ReporterSeenCallsign(string remoteInformation, string localInformation, UInt32 flags);
        [DllImport("pskreporter.dll", EntryPoint = "ReporterGetInformation", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private extern static int dll_ReporterGetInformation([Out, MarshalAs(UnmanagedType.LPWStr)]  System.Text.StringBuilder error_message, ref int length);
        [DllImport("pskreporter.dll", EntryPoint = "ReporterTickle", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private extern static int dll_ReporterTickle();
        [DllImport("pskreporter.dll", EntryPoint = "ReporterUninitialize", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private extern static int dll_ReporterUninitialize();

        /// <summary>
        /// Reporting is allowed when software_id is 1 or when software_package_id is 4; in every
        /// other case each wrapper returns -1.
        /// </summary>
        static bool pskreporter_allowed() {
            if (VarAC.software_id == 1) return true;
            if (VarAC.software_package_id == 4) return true;
            return false;
        }

        /// <summary>
        /// For example, with software_id 2 and software_package_id 3, this returns -1 and the DLL
        /// is never called.
        /// </summary>
        public static int ReporterInitialize(string hostname, string port) {
            if (!pskreporter_allowed()) return -1;
            return dll_ReporterInitialize(hostname, port);
        }
        public static int ReporterSeenCallsign(string remoteInformation, string localInformation, UInt32 flags) {
            if (!pskreporter_allowed()) return -1;
            return dll_ReporterSeenCallsign(remoteInformation, localInformation, flags);
        }
        public static int ReporterGetInformation(System.Text.StringBuilder error_message, ref int length) {
            if (!pskreporter_allowed()) return -1;
            return dll_ReporterGetInformation(error_message, ref length);
        }
        public static int ReporterTickle() {
            if (!pskreporter_allowed()) return -1;
            return dll_ReporterTickle();
        }
        public static int ReporterUninitialize() {
            if (!pskreporter_allowed()) return -1;
            return dll_ReporterUninitialize();
        }

    }

}
