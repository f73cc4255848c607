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

        /// <summary>
        /// Loading masks of the screens (007, 014, 017): the spinner, as LOADING; MainWindow knows no other codes.
        /// </summary>
        GetPartQuery = LOADING,
        NormalQuery = LOADING,
        DaldaraArchitecture = LOADING,
        OpenCustomMask = LOADING,
        Maincontent = LOADING,
        OriPrice = LOADING,
        QueryDetailPartList = LOADING,
        PartGroup = LOADING,
        MaskDicAndDepotSingout = LOADING,

        /// <summary>
        /// The export mask, followed by its progress text (017 ShowMaskMessage), as LOADING_TEXT.
        /// </summary>
        MaskCK = LOADING_TEXT,
    }
}
