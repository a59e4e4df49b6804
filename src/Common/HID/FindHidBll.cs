/*
 * Holds the one HIDCommonClass that DeviceInfo exposes statically.
 */
namespace Common.HID
{
    /// <summary>
    /// 持有唯一的鼠标通讯对象
    /// </summary>
    public class FindHidBll
    {
        public HIDCommonClass _myHid = new HIDCommonClass();
    }
}
