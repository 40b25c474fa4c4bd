/*
 * P/Invoke declarations for Windows dial-up: enumerating remote access connections, hanging one up
 * by its handle, and dialing through wininet.
 */
using System;
using System.Runtime.InteropServices;
#pragma warning disable 1591
namespace Sky.Framework.Internet
{
    internal class RAS
    {
        /// <summary>
        /// Bound to the ANSI entry point RasEnumConnectionsA. SetLastError lets a caller read the
        /// Win32 error afterwards through Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("Rasapi32.dll", EntryPoint = "RasEnumConnectionsA", SetLastError = true)]
        internal static extern int RasEnumConnections(ref RASCONN lprasconn, ref int lpcb, ref int lpcConnections);

        [DllImport("rasapi32.dll", EntryPoint = "RasHangUp", CharSet = CharSet.Auto)]
        public static extern uint RasHangUp(IntPtr hrasconn);

        [DllImport("wininet.dll", EntryPoint = "InternetDial", CharSet = CharSet.Auto)]
        public static extern int InternetDial(IntPtr hwnd, [In] string lpszConnectoid, uint dwFlags, ref int lpdwConnection, uint dwReserved);

        
        static RAS()
        {
            ElberexCopyRight.Startup();

        }
    }

    /// <summary>
    /// Has no members besides its static constructor.
    /// </summary>
    internal class Ras_API
    {
        static Ras_API()
        {
            ElberexCopyRight.Startup();

        }
    }
}
