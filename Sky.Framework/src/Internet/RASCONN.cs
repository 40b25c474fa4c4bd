/*
 * Sequential-layout struct for the Win32 RASCONN dial-up connection record; its strings are inline
 * buffers of the stated character counts.
 */
using System;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Sky.Framework.Internet
{
    #region Win 32 API   拨号连接
    /// <summary>
    /// RAS连接时的一些参数信息
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    struct RASCONN
    {
        /// <summary>
        /// Per the Win32 RAS API, callers set dwSize to the struct's marshaled size before passing
        /// it in.
        /// </summary>
        public int dwSize;
        public IntPtr hrasconn;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256 + 1)]
        public string szEntryName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 15 + 2)]
        public string szDeviceType;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128 + 1)]
        public string szDeviceName;
    }
    #endregion
}
