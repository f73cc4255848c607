namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 功能列表用model
    /// </summary>
    public class DaldaraFuncModel
    {
        /// <summary>
        /// 功能列表过滤用
        /// </summary>
        public string FilterText { get; set; }

        /// <summary>
        /// 功能列表用显示用名称
        /// </summary>
        private string displayItemText;

        /// <summary>
        /// 授权品牌系统显示
        /// </summary>
        public bool IsAllianceShow { get; set; }

        /// <summary>
        /// 功能ID
        /// </summary>
        public string func_id { get; set; }

        /// <summary>
        /// 功能名
        /// </summary>
        public string func_name { get; set; }

        /// <summary>
        /// 功能过滤用
        /// </summary>
        public string func_pinyin { get; set; }

        /// <summary>
        /// Display text kept apart from func_name, which is what ToString returns.
        /// </summary>
        public string DisplayItemText
        {
            get { return displayItemText; }
            set { displayItemText = value; }
        }

        /// <summary>
        /// List controls that fall back to ToString will show func_name, not DisplayItemText.
        /// </summary>
        public override string ToString()
        {
            return func_name;
        }
    }
}
