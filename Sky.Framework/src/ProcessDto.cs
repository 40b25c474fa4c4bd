using System;

using System.Runtime.InteropServices;

namespace Sky.Framework
{
    /// <summary>
    /// 进程间通讯 数据结构，对于字符串类型的成员，末尾字节一定要为\0
    /// </summary>
    // 数据结构对齐
    [StructLayout(LayoutKind.Sequential)]
    public struct ProcessDto
    {
        // 系统定义，待传送的数据的任何信息
        public IntPtr dwData;
        // 要传送的信息的字节数
        public int cbData;
        // 字符串类型的首地址指针,结束值一定要为\0
        [MarshalAs(UnmanagedType.LPStr)]
        public string ipData;
    }
}
