namespace ZalvaVel.Common.Views.Modules
{
    /// <summary>
    /// 常用配件规格
    /// </summary>
    public class CommonPartsSpecSimple
    {
        /// <summary>
        /// Id
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 配件规格名称
        /// </summary>
        public string SpecName { get; set; }

        /// <summary>
        /// 拼音字母
        /// </summary>
        public string PinYin { get; set; }
    }
}
