namespace ZalvaVel.TopInfo
{
    /// <summary>
    /// 顶部消息模块: BootStrapper adds this assembly to the MEF catalog by this type.
    /// </summary>
    public class ZalvaVelTopInfo
    {
    }
}
