/*
 * Parameter bags for part and model queries, named with a p prefix; none notify or validate, so
 * empty strings pass through as they are.
 */
namespace ZalvaVel.CytaRex.EpcMain.Model
{
    public class HorCustomeFilterCodition
    {
        public string pfiltercode { get; set; }
        public string pfac_number { get; set; }
        public string pbrand_number { get; set; }
        public string pseries_number { get; set; }
        public string pModelCondition { get; set; }
        public string pauthorcode { get; set; }
        public string pManu { get; set; }
    }

    public class HorModelSearchCondition
    {
        public string pfac_number { get; set; }
        public string pseries_number { get; set; }
        public string pModelCondition { get; set; }
        /// <summary>
        /// Paging values are plain ints, so a caller that leaves pPageSize unset passes 0.
        /// </summary>
        public int pPageIndex { get; set; }
        public int pPageSize { get; set; }
    }

    /// <summary>
    /// Same fields as HorModelSearchCondition, without paging.
    /// </summary>
    public class HorModelIdConcatCondition
    {
        public string pfac_number { get; set; }
        public string pseries_number { get; set; }
        public string pModelCondition { get; set; }
    }

    public class HorImageGpCondition
    {
        public string vincode { get; set; }
        public string fac_number { get; set; }
        public string series_number { get; set; }
        public string myear { get; set; }
        public string models { get; set; }
        /// <summary>
        /// sys_id is a long, while subsys_id and the other ids are strings.
        /// </summary>
        public long sys_id { get; set; }
        public string subsys_id { get; set; }
        public string partgroup_id { get; set; }
    }
}
