/*
 * Levels that a top-bar message carries; TopInit resets the level to INFO.
 */
namespace ZalvaVel.TopInfo.Enum
{
    /// <summary>
    /// 消息级别
    /// </summary>
    public enum MsgInfoEnum
    {
        ERROR,
        WARN,
        INFO
    }
}
