/*
 * Plain parameter classes that carry query inputs from the view models to the DataLoader service
 * calls; they hold no logic, and every member is a string or int set by the caller. In the code
 * shown, CustomeFilterCodition is passed to GetCustomeModel when a condition level is loaded,
 * CondCondition is built from the navigator selections and the typed part name for the condition
 * query, and BaseInfoForVinCondition is built when a part group is selected on the common-parts
 * page.
 */
namespace ZalvaVel.Epc.EpcMain.Model.DaldaraModel
{
    /// <summary>
    /// 自定义过滤条件(品牌 -> 车系 -> 车型)
    /// </summary>
    public class CustomeFilterCodition
    {
        /// <summary>
        /// Identifies the navigation level being requested. GetALLCondition uses it to find or
        /// create the matching ConditionList level and to look up that level's title in
        /// EpcBase.SequenceList by Code.
        /// </summary>
        public string pfiltercode { get; set; }
        public string pfac_number { get; set; }
        public string pbrand_number { get; set; }
        public string pseries_number { get; set; }
        public string pModelCondition { get; set; }
    }

    /// <summary>
    /// 分页车型查询条件
    /// </summary>
    public class ModelSearchCondition
    {
        public string pseries_number { get; set; }
        public string pModelCondition { get; set; }
        public int pPageIndex { get; set; }
        public int pPageSize { get; set; }
    }

    public class ModelIdConcatCondition
    {
        public string pfac_number { get; set; }
        public string pseries_number { get; set; }
        public string pModelCondition { get; set; }
    }

    /// <summary>
    /// 图组VIN查询条件
    /// </summary>
    public class ImageVinCondition
    {
        public string pvincode { get; set; }
        public string pseries { get; set; }
        public string pmodels { get; set; }
        public string pmyear { get; set; }
        public string pmain { get; set; }
        public string psub { get; set; }
    }

    /// <summary>
    /// 条件查询条件
    /// </summary>
    public class CondCondition
    {
        public string pvincode { get; set; }
        /// <summary>
        /// Filled from the Code of the first navigator entry whose FilterCode equals the brand
        /// type's numeric value. It is null when no such level has been chosen; pseries and pmyear
        /// are filled the same way.
        /// </summary>
        public string pbrand { get; set; }
        public string pgrp { get; set; }
        public string pseries { get; set; }
        public string pmyear { get; set; }
        public string pmodels { get; set; }
        public string pmain { get; set; }
        public string psub { get; set; }
        /// <summary>
        /// Carries the part name typed by the user (FuncText). Shearch refuses to query when it is
        /// blank.
        /// </summary>
        public string pnum { get; set; }
        /// <summary>
        /// Upper limit on result rows. Shearch always passes 30.
        /// </summary>
        public int pcount { get; set; }
        /// <summary>
        /// Filled from EpcMainVM.GetModelUnionCondition over the navigator list.
        /// </summary>
        public string pModelCondition { get; set; }
    }

    /// <summary>
    /// 主组 --> 子组条件
    /// </summary>
    public class MainSubCondition
    {
        public string pfiltercode { get; set; }
        public string pseries_number { get; set; }
        public string pmain_number { get; set; }
        public string psub_number { get; set; }
        public string pModelCondition { get; set; }
        public string pModelId { get; set; }
        public string pVinFlg { get; set; }
    }

    /// <summary>
    /// 主子组选择条件
    /// </summary>
    public class MainSubSelCondition
    {
        public MainSubCondition Condition { get; set; }
        public string SelFilterCode { get; set; }
    }

    /// <summary>
    /// 图组条件
    /// </summary>
    public class ImgGroupCondition
    {
        public string pseries_number { get; set; }
        public string pModelCondition { get; set; }
        public string pModelId { get; set; }
        public string pmain_number { get; set; }
        public string psub_number { get; set; }
    }

    /// <summary>
    /// 按VIN码配置显示车辆基本信息条件
    /// </summary>
    public class BaseInfoForVinCondition
    {
        /// <summary>
        /// Taken from EpcMainVM.GlobalConVinCode when a part group is selected.
        /// </summary>
        public string vincode { get; set; }
        public string fac_type { get; set; }
        public string fac_number { get; set; }
        public string series_number { get; set; }
        public string models { get; set; }
        public string modelyear { get; set; }
        /// <summary>
        /// Set from the selected group's PartGpId. sys_id is the group's MainClsId as a string, and
        /// subsys_id is its SysSubId.
        /// </summary>
        public string partgroupID { get; set; }
        public string grp_id { get; set; }
        public string brand_number { get; set; }
        public string horflag { get; set; }
        public string sys_id { get; set; }
        public string subsys_id { get; set; }
    }

    /// <summary>
    /// 图组下拉项
    /// </summary>
    public class SeriesImageModel
    {
        public string catalog_code { get; set; }
        public string main_number { get; set; }
        public string sub_number { get; set; }
        public string image_dispcode { get; set; }
        public string image_number { get; set; }
        public string imgFlg { get; set; }
    }

    /// <summary>
    /// VIN码解码明细
    /// </summary>
    public class VinCodeModel
    {
        public string VinName { get; set; }
        public string VinValue { get; set; }
    }

    /// <summary>
    /// 木版资料
    /// </summary>
    public class VinRemarkModel
    {
        public string VinCode { get; set; }
    }

    /// <summary>
    /// VIN码拼音
    /// </summary>
    public class VinPinYinModel
    {
        public string Code { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// 大组、子组选择
    /// </summary>
    public class EPCSubEventModel
    {
        public string MainCode { get; set; }
        public string FatherCode { get; set; }
        public string SeriesCode { get; set; }
        public string FilterCode { get; set; }
    }
}
