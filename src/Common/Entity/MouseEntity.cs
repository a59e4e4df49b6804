/*
 * Holds plain data shared by the HID and configuration code. A key's USBID and byte1–byte3 are the
 * four bytes sent per key. AdvencedSetting values are cast to single bytes when sent, so only
 * 0–255 survive (300 becomes 44).
 */
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// 一个按键的设置：功能码、三个参数字节、宏ID与在列表中的位置
    /// </summary>
    public class NewMouseEntity
    {
        public byte USBID;
        public byte byte1;
        public byte byte2;
        public byte byte3;
        public byte USBHookID;
        public byte MouseIndex;
        public string USBText;
        public string USBName;
    }

    public struct NewMouseEntityStruct
    {
    }

    /// <summary>
    /// DPI、报告率、灯光、双击与滚轮设置
    /// </summary>
    public class AdvencedSetting
    {
        public int DPIOne;
        public int DPITwo;
        public int DPIThree;
        public int DPIFour;
        public int CurrentDPILv;
        public int ReportRate;
        public int Height;
        public int HeightSwicth;
        public int LightLEDZA;
        public int LightLEDZB;
        public int LightLogo;
        public int DoubleClick;
        public int WheelSpeed;
    }

    public struct MacroNameStruct
    {
        public int MacroID;
        public string Name;
    }

    /// <summary>
    /// 鼠标中的宏名列表
    /// </summary>
    public static class MacroNameList
    {
        /// <summary>
        /// The HID reader replaces this shared list when a macro directory completes, and config
        /// saving searches it by MacroID.
        /// </summary>
        public static List<MacroNameStruct> myMouseMacroName = new List<MacroNameStruct>();
    }
}
