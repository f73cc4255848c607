using System.Runtime.CompilerServices;

namespace ZalvaVel.Epc.Events
{
    /// <summary>
    /// DBトピック通知コマンド種別を表します。
    /// </summary>
    public enum MaskCmdType
    {
        /// <summary>
        /// 正常に実行する
        /// </summary>
        NORMAL=1,       

        /// <summary>
        ///　Maskをキャンセルする
        /// </summary>
        CLOSE,

        /// <summary>
        /// Lodingを表示する
        /// </summary>
        LOADING=5,

        /// <summary>
        /// Loding表示
        /// </summary>
        LOADING_TEXT,

    }
}
