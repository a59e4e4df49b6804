/*
 * Overrides the write step for old firmware. It sends the DPI block with SendDPI, then builds a
 * 65-byte buffer, puts the key table into it at offset 0 with PutKeys, and sends that buffer as
 * one SendToDevice64 report.
 */
using Common;
using Common.HID;
using System.Collections.Generic;

namespace LORVEZA.Mouse
{
    /// <summary>
    /// 老固件的配置文件管理：只有写入鼠标的方式不同
    /// </summary>
    public class G91OldConfigSetting : G91ConfigSetting
    {
        /// <summary>
        /// 老固件：DPI块（0B 01），按键表如主界面“应用”对老固件那样从第0字节写起
        /// </summary>
        protected override void WriteSettings(AdvencedSetting setting, List<NewMouseEntity> keys)
        {
            DeviceInfo._findHidBll._myHid.SendDPI(setting);
            // The DPI block goes out first and the key buffer second, as two separate writes.
            byte[] writedata = new byte[65];
            HIDCommonClass.PutKeys(writedata, 0, keys);
            DeviceInfo._findHidBll._myHid.SendToDevice64(writedata);
        }
    }
}
