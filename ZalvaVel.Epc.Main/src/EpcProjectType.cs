namespace ZalvaVel.Epc.Main
{
    /// <summary>
    /// CommonGlobal.EpcTypeFlg 的取值 (set at login from MchType)
    /// </summary>
    public static class EpcProjectType
    {
        /// <summary>
        /// 其他
        /// </summary>
        public const int Historic = 0;
        /// <summary>
        /// 汽修厂 (DIC019005)
        /// </summary>
        public const int Normal = 1;
        /// <summary>
        /// 汽配商 (DIC019001)
        /// </summary>
        public const int Plus = 2;
    }
}
