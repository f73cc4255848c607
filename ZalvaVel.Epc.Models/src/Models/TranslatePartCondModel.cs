namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// Part row from an illustration for translation. detailId is built from the series number;
    /// main_number, sub_number and image_number place the part in the group hierarchy. pots_X1/Y1
    /// and X2/Y2 are two corner points of the callout box on the image. flag "1" marks a translated
    /// memo and "2" an untranslated one. Year and quantity fields are strings and are not parsed
    /// here.
    /// </summary>
    public class TranslatePartCondModel
    {
        /// <summary>
        /// 此明细表的编号(拼接车系编号)
        /// </summary>
        public long detailId { get; set; }
        /// <summary>
        /// 车系编号
        /// </summary>
        public string series_number { get; set; }
        /// <summary>
        /// 大组编号
        /// </summary>
        public string main_number { get; set; }
        /// <summary>
        /// 小组编号
        /// </summary>
        public string sub_number { get; set; }
        /// <summary>
        /// 图号编号
        /// </summary>
        public string image_number { get; set; }
        /// <summary>
        /// 图号名
        /// </summary>
        public string image_name { get; set; }
        /// <summary>
        /// 图注页表示
        /// </summary>
        public string page_number { get; set; }
        /// <summary>
        ///  图注点表示
        /// </summary>
        public string pots_number { get; set; }
        /// <summary>
        /// 零件编号
        /// </summary>
        public string part_number { get; set; }
        /// <summary>
        /// 零件日名
        /// </summary>
        public string part_name_cn { get; set; }
        /// <summary>
        /// 零件英文名（用于类回的语音播放）
        /// </summary>
        public string part_name_en { get; set; }
        /// <summary>
        /// 零件备注
        /// </summary>
        public string part_memo { get; set; }
        /// <summary>
        /// 配件数
        /// </summary>
        public string part_qty { get; set; }
        /// <summary>
        /// 开始年份
        /// </summary>
        public string model_beginyear { get; set; }
        /// <summary>
        /// 结束年份
        /// </summary>
        public string model_endyear { get; set; }
        /// <summary>
        /// 1 为翻译过的备注
        /// 2 为为翻过的备注
        /// </summary>
        public string flag { get; set; }
        /// <summary>
        /// 图注点x1坐标
        /// </summary>
        public double pots_X1 { get; set; }
        /// <summary>
        /// 图注点y1坐标
        /// </summary>
        public double pots_Y1 { get; set; }
        /// <summary>
        /// 图注点x2坐标
        /// </summary>
        public double pots_X2 { get; set; }
        /// <summary>
        /// 图注点y2坐标
        /// </summary>
        public double pots_Y2 { get; set; }
    }
}
