namespace LORVEZA.Mouse
{
    /// <summary>
    /// 老固件的配置文件管理
    /// </summary>
    public class G91OldConfigSetting : G91ConfigSetting
    {
    }
}
