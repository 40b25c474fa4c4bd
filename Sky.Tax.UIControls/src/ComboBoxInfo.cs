using System;

namespace Sky.Tax.UIControls
{
    /// <summary>
    /// Utility structure for Win32 API calls.
    /// </summary>
    public struct ComboBoxInfo
    {
        /// <summary>
        /// Set cbSize to Marshal.SizeOf(typeof(ComboBoxInfo)) before calling GetComboBoxInfo, and
        /// keep the field order matching COMBOBOXINFO.
        /// </summary>
        public int cbSize;
        public RECT rcItem;
        public RECT rcButton;
        public int stateButton;
        public IntPtr hwndCombo;
        public IntPtr hwndEdit;
        public IntPtr hwndList;
    }
}
