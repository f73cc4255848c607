namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// Carries the large and small image locations for one advert.
    /// </summary>
    public  class DALDARAAdModel
    {
        /// <summary>
        /// 大图地址
        /// </summary>
        public string strAdUri { get; set; }

        /// <summary>
        /// 小图地址
        /// </summary>
        public string strAdSmallUri { get; set; }
    }
}
