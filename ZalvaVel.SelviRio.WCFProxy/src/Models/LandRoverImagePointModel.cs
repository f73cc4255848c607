namespace ZalvaVel.SelviRio.WCFProxy.Models
{
    /// <summary>
    /// 零件对应图片点击坐标
    /// </summary>
    public class LandRoverImagePointModel
    {
        /// <summary>
        /// 零件序号
        /// </summary>
        public string PotsNumber { get; set; }


        /// <summary>
        /// X坐标
        /// </summary>
        public string PotsX1 { get; set; }

        /// <summary>
        /// Y坐标
        /// </summary>
        public string PotsY1 { get; set; }

        /// <summary>
        /// X坐标
        /// </summary>
        public string PotsX2 { get; set; }

        /// <summary>
        /// Y坐标
        /// </summary>
        public string PotsY2 { get; set; }
    }
}
