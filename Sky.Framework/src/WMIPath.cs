/*
 * Internal list of WMI class names as enum members, from hardware such as processor, memory and
 * disks through network, printers and display to system, users, processes and shares. Each
 * member's name is spelled as a Win32 WMI class, so if code turns a member's name into a query
 * class, renaming a member changes that query. Values start at 0 and rise by one with no gaps.
 */
namespace Sky.Framework
{
    /// <summary>
    /// WMI 查询类名
    /// </summary>
    internal enum WMIPath
    {
        /// <summary>
        /// Win32_Processor is 0, and numbering runs to Win32_NetworkProtocol at 49, which gives
        /// fifty members.
        /// </summary>
        Win32_Processor = 0,
        Win32_PhysicalMemory = 1,
        Win32_Keyboard = 2,
        Win32_PointingDevice = 3,
        Win32_FloppyDrive = 4,
        Win32_DiskDrive = 5,
        Win32_CDROMDrive = 6,
        Win32_BaseBoard = 7,
        Win32_BIOS = 8,
        Win32_ParallelPort = 9,
        Win32_SerialPort = 10,
        Win32_SerialPortConfiguration = 11,
        Win32_SoundDevice = 12,
        Win32_SystemSlot = 13,
        Win32_USBController = 14,
        Win32_NetworkAdapter = 15,
        /// <summary>
        /// In WMI this class holds per-adapter settings such as IP and MAC addresses, unlike
        /// Win32_NetworkAdapter above.
        /// </summary>
        Win32_NetworkAdapterConfiguration = 16,
        Win32_Printer = 17,
        Win32_PrinterConfiguration = 18,
        Win32_PrintJob = 19,
        Win32_TCPIPPrinterPort = 20,
        Win32_POTSModem = 21,
        Win32_POTSModemToSerialPort = 22,
        Win32_DesktopMonitor = 23,
        Win32_DisplayConfiguration = 24,
        Win32_DisplayControllerConfiguration = 25,
        Win32_VideoController = 26,
        Win32_VideoSettings = 27,
        Win32_PhysicalMedia = 28,
        Win32_TimeZone = 29,
        Win32_SystemDriver = 30,
        Win32_DiskPartition = 31,
        /// <summary>
        /// In WMI this class lists drives by letter, such as C:, whereas Win32_DiskDrive lists
        /// physical disks.
        /// </summary>
        Win32_LogicalDisk = 32,
        Win32_LogicalDiskToPartition = 33,
        Win32_LogicalMemoryConfiguration = 34,
        Win32_PageFile = 35,
        Win32_PageFileSetting = 36,
        Win32_BootConfiguration = 37,
        Win32_ComputerSystem = 38,
        Win32_OperatingSystem = 39,
        Win32_StartupCommand = 40,
        Win32_Service = 41,
        Win32_Group = 42,
        Win32_GroupUser = 43,
        Win32_UserAccount = 44,
        Win32_Process = 45,
        Win32_Thread = 46,
        Win32_Share = 47,
        Win32_NetworkClient = 48,
        Win32_NetworkProtocol = 49
    }
}
