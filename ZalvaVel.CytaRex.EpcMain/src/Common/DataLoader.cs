/*
 * Static facade that turns screen-level query arguments into request condition objects and hands
 * them to the WcfDataLoader and BaseWcfDataLoader singletons. Most query methods stamp the
 * condition with EpcGlobal.Instance.Version, pack their arguments into a para string, and return
 * the service result. A para string is quoted key/value pairs joined by " , " with no enclosing
 * braces. List-returning methods copy the service array into a new list, so callers get an empty
 * list rather than null; array-returning methods pass the service result through unchanged. The
 * only shared state is the image server address cached in CommonGlobal and the version read from
 * EpcGlobal.
 */
using ZalvaVel.Epc.Events;
using ZalvaVel.Epc.Infrastructure.Models;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.CytaRex.EpcMain.Model;
using ZalvaVel.CytaRex.WCFProxy;
using ZalvaVel.CytaRex.WCFProxy.Models;
using ZalvaVel.WCFProxy.CytaRex;
using System;
using System.Collections.Generic;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Epc.Infrastructure.Base;
namespace ZalvaVel.CytaRex.EpcMain.Common
{
    /// <summary>
    /// Holds no fields of its own; every member is static and builds its request and calls the
    /// service layer on each invocation. The only reuse between calls is the image server address
    /// kept in CommonGlobal by GetImage.
    /// </summary>
    public class DataLoader
    {
        /// <summary>
        /// 获取授权码
        /// </summary>
        private static string GetManuConcat(string authorCode)
        {
            // Accumulator for pipe-wrapped segments; it stays empty when the authority list is
            // null or empty, so the method then returns an empty string, never null.
            string authCode = string.Empty;
            List<Authority> authorityList = WcfDataLoader.Instance.GetDataServerAuthorityList();
            // The authority list is fetched again on every call, so each GetCustomeModel query
            // also makes this extra request.
            if (authorityList != null && authorityList.Count > 0)
            {
                // Segments are appended in the list's iteration order, so the order of the
                // authority list decides the order of the returned segments.
                authorityList.ForEach(item =>
                {
                    // Only codes that start with 80000, bare or with a leading #, are considered;
                    // every other authority code is ignored.
                    if (item.AuthCode.StartsWith("80000") || item.AuthCode.StartsWith("#80000"))
                    {
                        // Contains matches the author code anywhere in the authority code, not
                        // only at a fixed position.
                        if (item.AuthCode.Contains(authorCode))
                        {
                            // The last two characters of the matching code form the segment; for
                            // example a code 80000ABC12 that contains the author code gives |12|,.
                            string auth = string.Format("|{0}|,", item.AuthCode.Substring(item.AuthCode.Length - 2));

                            // Duplicate suffixes are skipped, so two codes both ending in 12 add
                            // |12|, only once. The pipes around each suffix stop a search from
                            // matching across two adjacent segments, as a bare 4123 would falsely
                            // contain 12.
                            if (authCode.IndexOf(auth) == -1)
                            {
                                authCode += auth;
                            }
                        }
                    }
                });

                // Removes the trailing separator; for example |12|,|34|, becomes |12|,|34|. Only
                // one trailing comma can exist, because each segment ends with exactly one.
                authCode = authCode.TrimEnd(',');
            }

            // Result is a pipe-delimited suffix list used as the Manu value in GetCustomeModel.
            return authCode;
        }

        /// <summary>
        /// 获取图片
        /// </summary>
        /// <param name="imgFlg">接口标识</param>
        /// <param name="facNum">厂商ID</param>
        /// <param name="imgName">图片名称(不需要带类型)</param>
        /// <returns>图片数据</returns>
        public static byte[] GetImage(int imgFlg, string facNum, string imgName)
        {
            // The image server address is looked up in base configuration only when the cached
            // value is null, empty or whitespace, then kept in the shared CommonGlobal instance. A
            // blank lookup result leaves it blank, so the lookup repeats on the next call.
            if (string.IsNullOrWhiteSpace(CommonGlobal.Instance.HorImageSvAdd))
            {
                CommonGlobal.Instance.HorImageSvAdd = WcfDataLoader.Instance.GetBaseConfigValueById("ID00012");
            }
            // The cached address accompanies every image request, which is why the lookup above
            // has to run first.
            return WcfDataLoader.Instance.GetHorImage(imgFlg, facNum, imgName, CommonGlobal.Instance.HorImageSvAdd);
        }

        /// <summary>
        /// 获得车系
        /// </summary>
        /// <param name="facId"></param>
        /// <param name="manufacturerId"></param>
        /// <returns></returns>
        public static List<HorSeriesOrderModel> GetSeriesOrderList(string facId, string manufacturerId)
        {
            // Starts empty so that a null or empty service result still yields an empty list
            // instead of null.
            List<HorSeriesOrderModel> list = new List<HorSeriesOrderModel>();
            HorCusCondition cond = new HorCusCondition();
            cond.version = EpcGlobal.Instance.Version;
            // Only the manufacturer id goes into para, under fac_number; facId travels as the
            // service's separate first argument.
            cond.para = string.Format("\"fac_number\":\"{0}\"", manufacturerId);
            var result = WcfDataLoader.Instance.GetHorSeriesOrderList(facId, cond);

            // The null check guards AddRange, which does not accept a null collection.
            if (result != null && result.Length > 0)
            {
                list.AddRange(result);
            }

            return list;
        }

        /// <summary>
        /// 获取自定义过滤信息
        /// </summary>
        /// <param name="ACondition">过滤条件</param>
        /// <returns></returns>
        public static List<HorCustomeFilterModel> GetCustomeModel(HorCustomeFilterCodition ACondition)
        {
            // Starts empty so that a null or empty service result still yields an empty list.
            List<HorCustomeFilterModel> list = new List<HorCustomeFilterModel>();
            HorCusCondition cond = new HorCusCondition();
            cond.version = EpcGlobal.Instance.Version;
            // Six pairs in a fixed order; null condition fields become empty values. The Manu
            // value is the suffix list that GetManuConcat builds from the same author code, for
            // example |12|,|34|.
            cond.para = string.Format("\"filtercode\":\"{0}\" , \"fac_number\":\"{1}\" , \"brand_number\":\"{2}\" , \"series_number\":\"{3}\" , \"ModelCondition\":\"{4}\" , \"Manu\":\"{5}\"", ACondition.pfiltercode ?? "", ACondition.pfac_number ?? "", ACondition.pbrand_number ?? "", ACondition.pseries_number ?? "", ACondition.pModelCondition ?? "", GetManuConcat(ACondition.pauthorcode) ?? "");
            // The raw author code is also passed separately as the service's first argument,
            // alongside the suffix list derived from it inside para.
            var result = WcfDataLoader.Instance.GetHorCustomeFilterList(ACondition.pauthorcode, cond);

            if (result != null && result.Length > 0)
            {
                list.AddRange(result);
            }

            return list;
        }

        /// <summary>
        /// 根据车系获得对应车型
        /// </summary>
        /// <param name="manufacturerId">厂商ID</param>
        /// <param name="condition">获得对应车型条件</param>
        /// <returns>数据表</returns>
        public static List<HorModelExtend> GetModelExtend(string manufacturerId, HorModelSearchCondition condition)
        {
            // Starts empty so that a missing result gives an empty list.
            List<HorModelExtend> list = new List<HorModelExtend>();
            HorCusCondition cond = new HorCusCondition();
            cond.version = EpcGlobal.Instance.Version;
            // Paging values are written as quoted text like every other field; for example page 2
            // of size 20 gives "PageIndex":"2" , "PageSize":"20".
            cond.para = string.Format("\"fac_number\":\"{0}\" , \"series_number\":\"{1}\" , \"ModelCondition\":\"{2}\" , \"PageIndex\":\"{3}\" , \"PageSize\":\"{4}\"", condition.pfac_number ?? "", condition.pseries_number ?? "", condition.pModelCondition ?? "", condition.pPageIndex, condition.pPageSize);
            var result = WcfDataLoader.Instance.GetHorModelExtend(manufacturerId, cond);
            // A null or zero-length result leaves the list empty.
            if (result != null && result.Length > 0)
            {
                list.AddRange(result);
            }

            return list;
        }

        /// <summary>
        /// 获得车型总数
        /// </summary>
        /// <param name="manufacturerId">厂商ID</param>
        /// <param name="condition">查询条件</param>
        /// <returns>车型总数</returns>
        public static int GetModelCount(string manufacturerId, HorModelSearchCondition condition)
        {
            // Builds the same five pairs as GetModelExtend, paging included, so a count and a page
            // are requested with matching filter values.
            HorCusCondition cond = new HorCusCondition();
            cond.version = EpcGlobal.Instance.Version;
            cond.para = string.Format("\"fac_number\":\"{0}\" , \"series_number\":\"{1}\" , \"ModelCondition\":\"{2}\" , \"PageIndex\":\"{3}\" , \"PageSize\":\"{4}\"", condition.pfac_number ?? "", condition.pseries_number ?? "", condition.pModelCondition ?? "", condition.pPageIndex, condition.pPageSize);
            // Page size is sent twice, once inside para and once as a separate argument to the
            // service call.
            return WcfDataLoader.Instance.GetHorModelCount(manufacturerId, condition.pPageSize, cond);
        }

        /// <summary>
        /// 根据systemId查询实际分组信息
        /// </summary>
        /// <param name="sysId">Id</param>
        /// <param name="subSysId">子系统Id</param>
        /// <returns>分组信息</returns>
        public static HorPartGroupExtend[] GetPartGroupList(long sysId, string subSysId)
        {
            // Uses CusCondition rather than HorCusCondition, and the service call takes only the
            // condition, so sysId and subSysId reach the service solely through para.
            CusCondition cond = new CusCondition();
            cond.version = EpcGlobal.Instance.Version;
            // sysId is a long and appears as its decimal digits, for example 1024 gives
            // "sysid":"1024".
            cond.para = string.Format("\"sysid\":\"{0}\" , \"subsysid\":\"{1}\"", sysId, subSysId);
            return WcfDataLoader.Instance.GetPartGroupList(cond);
        }

        /// <summary>
        /// 通过结构详图id获得结构详图
        /// </summary>
        /// <param name="authId">授权码</param>
        /// <param name="condition">查询条件</param>
        /// <returns>结构详图</returns>
        public static HorStructImageModel[] GetStructImageFromPartId(string authId, HorStructImageCondition condition)
        {
            // The authority code is not put into para; it is the service's first argument.
            CusCondition cond = new CusCondition();
            cond.version = EpcGlobal.Instance.Version;
            // Nine pairs copied from the condition without null coalescing; string.Format renders
            // a null argument as an empty string, so null fields come out the same as the
            // coalesced fields in other methods.
            cond.para = string.Format("\"vincode\":\"{0}\" , \"fac_type\":\"{1}\" , \"fac_number\":\"{2}\" , \"grp_id\":\"{3}\" , \"brand_number\":\"{4}\" , \"series_number\":\"{5}\" , \"models\":\"{6}\" , \"modelyear\":\"{7}\" , \"part_number\":\"{8}\"", condition.vincode, condition.fac_type, condition.fac_number, condition.grp_id, condition.brand_number, condition.series_number, condition.models, condition.modelyear, condition.part_number);
            return WcfDataLoader.Instance.GetStructImageFromPartId(authId, cond);
        }

        /// <summary>
        /// 获得零件表字段
        /// </summary>
        /// <param name="authId">授权码</param>
        /// <param name="facNum">厂商ID</param>
        /// <returns>零件表字段</returns>
        public static HorExattrModel[] GetExattrList(string authId, string facNum)
        {
            CusCondition cond = new CusCondition();
            cond.version = EpcGlobal.Instance.Version;
            // The manufacturer number is the only pair; authId is sent separately.
            cond.para = string.Format("\"fac_number\":\"{0}\"", facNum);
            return WcfDataLoader.Instance.GetHorExattrList(authId, cond);
        }

        /// <summary>
        /// 根据零部件代号获得零件详图列表
        /// </summary>
        /// <param name="manufacturerId">厂商代号</param>
        /// <param name="condition">查询条件</param>
        /// <returns>零件详图</returns>
        public static HorImagePartModel[] GetImagePartVinList(string manufacturerId, HorPartVinCondition condition)
        {
            CusCondition cond = new CusCondition();
            cond.version = EpcGlobal.Instance.Version;
            // Fifteen pairs in a fixed order. Several keys here use short names such as series,
            // myear and subsys instead of the series_number style used elsewhere, so each method
            // keeps its own key spelling and renaming one changes what the service receives.
            cond.para = string.Format("\"vincode\":\"{0}\" , \"fac_number\":\"{1}\" , \"series\":\"{2}\" , \"myear\":\"{3}\" , \"models\":\"{4}\" , \"subsys\":\"{5}\" , \"imageid\":\"{6}\" , \"main\":\"{7}\" , \"sub\":\"{8}\" , \"companycode\":\"{9}\" , \"projectcode\":\"{10}\" , \"areacode\":\"{11}\" , \"brandnumber\":\"{12}\" , \"grpid\":\"{13}\" , \"flag\":\"{14}\"", condition.pvincode ?? "", condition.pfac ?? "", condition.pseries ?? "", condition.pmyear ?? "", condition.pmodels ?? "", condition.psubsys ?? "", condition.pimageid ?? "", condition.pmain ?? "", condition.psub ?? "", condition.pcompanycode ?? "", condition.pprojectcode ?? "", condition.pareacode ?? "", condition.pbrandnumber ?? "", condition.pgrpid ?? "", condition.pflag ?? "");
            return WcfDataLoader.Instance.GetHorImagePartVinList(manufacturerId, cond);
        }

        /// <summary>
        /// 得到厂家报价列表
        /// </summary>
        /// <param name="manufacturerId">厂商ID</param>
        /// <param name="condition">查询条件</param>
        /// <param name="facNum">厂家编号</param>
        /// <returns>厂家报价列表</returns>
        public static List<HorPriceFor4SSvModel> Get4SPriceList(string manufacturerId, HorPartNumCondition condition, string facNum)
        {
            // Starts empty so that a missing result gives an empty list.
            List<HorPriceFor4SSvModel> list = new List<HorPriceFor4SSvModel>();
            CusCondition cond = new CusCondition();
            cond.version = EpcGlobal.Instance.Version;
            // The part number goes under the key id here, while GetBrandPriceList and
            // GetReplaceList send it under number.
            cond.para = string.Format("\"id\":\"{0}\" , \"fac_number\":\"{1}\"", condition.pnumber ?? "", facNum);
            var result = WcfDataLoader.Instance.GetHor4SPriceList(manufacturerId, cond);
            // A null or zero-length result leaves the list empty.
            if (result != null && result.Length > 0)
            {
                list.AddRange(result);
            }

            return list;
        }

        /// <summary>
        /// 得到品牌报价列表
        /// </summary>
        /// <param name="manufacturerId">厂商编号</param>
        /// <param name="condition">零件查询条件</param>
        /// <returns>品牌报价列表</returns>
        public static List<HorBrandPriceSvModel> GetBrandPriceList(string manufacturerId, HorPartNumCondition condition)
        {
            // Starts empty so that a missing result gives an empty list.
            List<HorBrandPriceSvModel> list = new List<HorBrandPriceSvModel>();
            CusCondition cond = new CusCondition();
            cond.version = EpcGlobal.Instance.Version;
            // Only the part number is sent; unlike Get4SPriceList there is no fac_number pair.
            cond.para = string.Format("\"number\":\"{0}\"", condition.pnumber ?? "");
            var result = WcfDataLoader.Instance.GetHorBrandPriceList(manufacturerId, cond);
            if (result != null && result.Length > 0)
            {
                list.AddRange(result);
            }

            return list;
        }

        /// <summary>
        /// 获得互换零件列表
        /// </summary>
        /// <param name="manufacturerId">厂商Id</param>
        /// <param name="condition">零件号条件</param>
        /// <param name="facNum">厂家编号（fac_number）</param>
        /// <returns>互换零件列表</returns>
        public static List<HorReplacePartSvModel> GetReplaceList(string manufacturerId, HorPartNumCondition condition, string facNum)
        {
            // Starts empty so that a missing result gives an empty list.
            List<HorReplacePartSvModel> list = new List<HorReplacePartSvModel>();
            CusCondition cond = new CusCondition();
            cond.version = EpcGlobal.Instance.Version;
            // Sends the part number and the manufacturer number; the manufacturer id goes to the
            // service as its own argument.
            cond.para = string.Format("\"number\":\"{0}\" , \"fac_number\":\"{1}\"", condition.pnumber ?? "", facNum);
            var result = WcfDataLoader.Instance.GetHorReplaceList(manufacturerId, cond);
            if (result != null && result.Length > 0)
            {
                list.AddRange(result);
            }

            return list;
        }

        /// <summary>
        /// 查询原车商品适用车型
        /// </summary>
        /// <param name="manufacturerId">厂商ID</param>
        /// <param name="facNum">厂家编号</param>
        /// <param name="partId">商品ID</param>
        /// <returns>原车商品适用车型</returns>
        public static HorOriCarModel[] GetHorOriCarModelList(string manufacturerId, string facNum, string partId)
        {
            CusCondition cond = new CusCondition();
            cond.version = EpcGlobal.Instance.Version;
            // The short keys fac and num carry the manufacturer number and the part id.
            cond.para = string.Format("\"fac\":\"{0}\" , \"num\":\"{1}\"", facNum, partId);
            return WcfDataLoader.Instance.GetHorOriCarModelList(manufacturerId, cond);
        }

        /// <summary>
        /// 查询原车、overperfomance零件名称说明
        /// </summary>
        /// <param name="manufacturerId">厂商ID</param>
        /// <param name="detailid">详细信息</param>
        /// <param name="facNum">厂商编码</param>
        /// <param name="vinCode">VinCode</param>
        /// <returns>原车、overperfomance零件名称说明</returns>
        public static HorNameExplainModel[] GetHorNameExplainList(string manufacturerId, long detailid, string facNum, string vinCode)
        {
            CusCondition cond = new CusCondition();
            cond.version = EpcGlobal.Instance.Version;
            // detailid is a long written as plain digits, for example 12345 gives
            // "detailid":"12345".
            cond.para = string.Format("\"detailid\":\"{0}\" , \"fac_number\":\"{1}\" , \"vincode\":\"{2}\"", detailid, facNum, vinCode);
            return WcfDataLoader.Instance.GetHorNameExplainList(manufacturerId, cond);
        }

        /// <summary>
        /// 得到车系目录
        /// </summary>
        /// <param name="manufacturerId">厂商ID</param>
        /// <param name="facNum">厂商方编号</param>
        /// <param name="series">车系</param>
        public static List<HorSelSeriesModel> GetCatalog(string manufacturerId, string facNum, string series)
        {
            // Starts empty so that a missing result gives an empty list.
            List<HorSelSeriesModel> list = new List<HorSelSeriesModel>();
            HorCusCondition cond = new HorCusCondition();
            cond.version = EpcGlobal.Instance.Version;
            // Values are inserted without coalescing; a null series comes out as an empty value.
            cond.para = string.Format("\"fac_number\":\"{0}\" , \"series\":\"{1}\"", facNum, series);
            var result = WcfDataLoader.Instance.GetHorCatalog(manufacturerId, cond);
            if (result != null && result.Length > 0)
            {
                list.AddRange(result);
            }

            return list;
        }

        /// <summary>
        /// 获取车型集合
        /// </summary>
        /// <param name="manufacturerId">厂商ID</param>
        /// <param name="condition">查询条件</param>
        /// <returns>指定车型集合</returns>
        public static string GetModelIdConcat(string manufacturerId, HorModelIdConcatCondition condition)
        {
            HorCusCondition cond = new HorCusCondition();
            cond.version = EpcGlobal.Instance.Version;
            // Same three filter pairs as GetModelExtend but without paging, so the request covers
            // the whole filtered set and the answer comes back as one string.
            cond.para = string.Format("\"fac_number\":\"{0}\" , \"series_number\":\"{1}\" , \"ModelCondition\":\"{2}\"", condition.pfac_number ?? "", condition.pseries_number ?? "", condition.pModelCondition ?? "");
            return WcfDataLoader.Instance.GetHorModelIdConcat(manufacturerId, cond);
        }

        /// <summary>
        /// 查询配件分类详细信息
        /// </summary>
        /// <param name="sysId">零件系统ID</param>
        /// <returns>配件分类详细信息</returns>
        public static HorPartGroupFilterExtend[] GetHorPartGroupFilterList(string sysId)
        {
            // No condition object or version is sent; sysId is the only argument.
            return WcfDataLoader.Instance.GetHorPartGroupFilterList(sysId);
        }

        /// <summary>
        /// 计算车系和总数
        /// </summary>
        /// <param name="authId">授权码</param>
        /// <param name="fac_number">厂商ID</param>
        /// <returns>车系和车型计算</returns>
        public static HorBrandSeriesModel[] GetHorBrandSeriesList(string authId, string fac_number)
        {
            HorCusCondition cond = new HorCusCondition();
            cond.version = EpcGlobal.Instance.Version;
            // The manufacturer number is the only pair; authId is sent separately.
            cond.para = string.Format("\"fac_number\":\"{0}\"", fac_number);
            return WcfDataLoader.Instance.GetHorBrandSeriesList(authId, cond);
        }

        /// <summary>
        /// 车型下拉框查询
        /// </summary>
        /// <returns>数据表</returns>
        public static HorSearchBrandModel[] GetSearchBrandModelList()
        {
            HorCusCondition cond = new HorCusCondition();
            cond.version = EpcGlobal.Instance.Version;
            // A format string with no placeholders ignores its argument, so para ends up as an
            // empty string and only the version carries information.
            cond.para = string.Format("", ""); ;
            return WcfDataLoader.Instance.GetSearchBrandModelList(cond);
        }

        /// <summary>
        /// Fetches the default search brand entry for an authority code, with the same empty para
        /// as GetSearchBrandModelList.
        /// </summary>
        public static HorSearchBrandModel GetDefaultSearchBrandModel(string authId)
        {
            HorCusCondition cond = new HorCusCondition();
            cond.version = EpcGlobal.Instance.Version;
            cond.para = string.Format("", "");
            return WcfDataLoader.Instance.GetDefaultSearchBrandModel(authId, cond);
        }

        /// <summary>
        /// 获得库存列表
        /// </summary>
        /// <param name="partId">零件ID</param>
        /// <returns>库存列表</returns>
        public static List<ErpStockDetailModel> GetEpcStockList(string partId)
        {
            // The stock event is published before the query, so subscribers are notified even when
            // the query then returns nothing or throws.
            EpcStockEvents.Instance.Publish(partId);
            // Goes through BaseWcfDataLoader rather than WcfDataLoader and passes the part id
            // directly, with no condition or version.
            ErpStockModel result = BaseWcfDataLoader.Instance.ErpQueryPartStockDetail(partId);

            // Unlike the list methods above, an absent or empty stock list yields null, so callers
            // must check for null; a non-empty list is returned as the same object held by the
            // result.
            if (result != null && result.stocks != null && result.stocks.Count > 0)
            {
                return result.stocks;
            }

            return null;
        }

        /// <summary>
        /// 获取品牌号
        /// </summary>
        /// <returns>品牌信息</returns>
        public static HorBrandModel[] GetHorBrandList(string authId)
        {
            HorCusCondition cond = new HorCusCondition();
            cond.version = EpcGlobal.Instance.Version;
            // horflag is fixed at 1, which is formatted into the text as "horflag":"1".
            cond.para = string.Format("\"horflag\":\"{0}\"", 1);
            return WcfDataLoader.Instance.GetHorBrandList(authId, cond);
        }

        /// <summary>
        /// 获取实际零件详细基本信息
        /// </summary>
        /// <param name="vinCode">底盘号</param>
        /// <param name="facType">厂商类型</param>
        /// <param name="facNum">厂商ID</param>
        /// <param name="models">车型</param>
        /// <param name="modelYear">年份型</param>
        /// <param name="grpId">分组ID</param>
        /// <param name="partNum">零件号</param>
        /// <param name="brandNum">品牌ID</param>
        /// <param name="seriesNum">车系ID</param>
        /// <returns>实际零件详细基本信息</returns>
        public static HorPartBaseInfoExtendModel[] GetPartBaseInfoListByPart(string authId, string vinCode, string facType, string facNum, string grpId, string brandNum, string seriesNum, string models, string modelYear, string partNum, string partGpId, string sect, string facNum2, string brandNum2)
        {
            HorCusCondition cond = new HorCusCondition();
            cond.version = EpcGlobal.Instance.Version;
            // Fourteen pairs; horflag is inserted as the constant 1 at position 10, between
            // partgroupID and sect, so the arguments do not follow the parameter order one to one.
            // authId is not part of para; it is the service's first argument.
            cond.para = string.Format("\"vincode\":\"{0}\" , \"fac_type\":\"{1}\" , \"fac_number\":\"{2}\" , \"grp_id\":\"{3}\" , \"brand_number\":\"{4}\" , \"series_number\":\"{5}\" , \"models\":\"{6}\" , \"modelyear\":\"{7}\" , \"part_number\":\"{8}\" , \"partgroupID\":\"{9}\" , \"horflag\":\"{10}\" , \"sect\":\"{11}\" , \"fac_number2\":\"{12}\" , \"brand_number2\":\"{13}\"", vinCode, facType, facNum, grpId, brandNum, seriesNum, models, modelYear, partNum, partGpId, 1, sect, facNum2, brandNum2);;
            return WcfDataLoader.Instance.GetPartBaseInfoListByPart(authId, cond);
        }

        /// <summary>
        ///  获取原车信息
        /// </summary>
        /// <param name="authId">授权码</param>
        /// <param name="facNum">厂商ID</param>
        /// <param name="partNum">零件号</param>
        /// <returns>原车信息</returns>
        public static HorOriCarExtendModel[] GetOriCarExtendModelList(string authId, string facNum, string partNum, string facType, string brandNum)
        {
            CusCondition cond = new CusCondition();
            cond.version = EpcGlobal.Instance.Version;
            // Same part-identity pairs as the replacement and price queries below, with horflag
            // fixed at 1 and no output pair.
            cond.para = string.Format("\"fac_number\":\"{0}\" , \"part_number\":\"{1}\" , \"fac_type\":\"{2}\" , \"brand_number\":\"{3}\" , \"horflag\":\"{4}\"", facNum, partNum, facType, brandNum, 1); ;
            return WcfDataLoader.Instance.GetOriCarExtendModelList(authId, cond);
        }

        /// <summary>
        /// 获取原厂零件号
        /// </summary>
        /// <param name="authId">授权码</param>
        /// <param name="facNum">厂商ID</param>
        /// <param name="partNum">零件号</param>
        /// <returns>原厂零件号</returns>
        public static HorOriReplaceModel[] GetOriRepPartList(string authId, string facNum, string partNum, string facType, string brandNum)
        {
            CusCondition cond = new CusCondition();
            cond.version = EpcGlobal.Instance.Version;
            // output is 1 here and in GetOri4SPriceList, and 2 in GetBrandRepPartList and
            // GetBrand4SPriceList; the rest of para is built the same way in all four methods.
            cond.para = string.Format("\"fac_number\":\"{0}\" , \"part_number\":\"{1}\" , \"fac_type\":\"{2}\" , \"brand_number\":\"{3}\" , \"output\":\"{4}\" , \"horflag\":\"{5}\"", facNum, partNum, facType, brandNum, 1, 1); ;
            return WcfDataLoader.Instance.GetOriRepPartList(authId, cond);
        }

        /// <summary>
        /// 获取品牌替代件
        /// </summary>
        /// <param name="authId">授权码</param>
        /// <param name="facNum">厂商ID</param>
        /// <param name="partNum">零件号</param>
        /// <returns>品牌替代件</returns>
        public static HorBrandReplaceModel[] GetBrandRepPartList(string authId, string facNum, string partNum, string facType, string brandNum)
        {
            CusCondition cond = new CusCondition();
            cond.version = EpcGlobal.Instance.Version;
            // Identical to GetOriRepPartList except that output is 2.
            cond.para = string.Format("\"fac_number\":\"{0}\" , \"part_number\":\"{1}\" , \"fac_type\":\"{2}\" , \"brand_number\":\"{3}\" , \"output\":\"{4}\" , \"horflag\":\"{5}\"", facNum, partNum, facType, brandNum, 2, 1); ;
            return WcfDataLoader.Instance.GetBrandRepPartList(authId, cond);
        }

        /// <summary>
        /// 获取原厂报价
        /// </summary>
        /// <param name="authId">授权码</param>
        /// <param name="facNum">厂商ID</param>
        /// <param name="partNum">零件号</param>
        /// <returns>原厂报价</returns>
        public static HorOriPriceFor4SSvModel[] GetOri4SPriceList(string authId, string facNum, string partNum, string facType, string brandNum)
        {
            CusCondition cond = new CusCondition();
            cond.version = EpcGlobal.Instance.Version;
            // Same pairs and constants as GetOriRepPartList, with output 1 and horflag 1.
            cond.para = string.Format("\"fac_number\":\"{0}\" , \"part_number\":\"{1}\" , \"fac_type\":\"{2}\" , \"brand_number\":\"{3}\" , \"output\":\"{4}\" , \"horflag\":\"{5}\"", facNum, partNum, facType, brandNum, 1, 1);
            return WcfDataLoader.Instance.GetOri4SPriceList(authId, cond);
        }

        /// <summary>
        /// 获取品牌报价
        /// </summary>
        /// <param name="authId">授权码</param>
        /// <param name="facNum">厂商ID</param>
        /// <param name="partNum">零件号</param>
        /// <returns>品牌报价</returns>
        public static HorBrandPriceFor4SSvModel[] GetBrand4SPriceList(string authId, string facNum, string partNum, string facType, string brandNum)
        {
            CusCondition cond = new CusCondition();
            cond.version = EpcGlobal.Instance.Version;
            // Same pairs and constants as GetBrandRepPartList, with output 2 and horflag 1.
            cond.para = string.Format("\"fac_number\":\"{0}\" , \"part_number\":\"{1}\" , \"fac_type\":\"{2}\" , \"brand_number\":\"{3}\" , \"output\":\"{4}\" , \"horflag\":\"{5}\"", facNum, partNum, facType, brandNum, 2, 1);
            return WcfDataLoader.Instance.GetBrand4SPriceList(authId, cond);
        }

        /// <summary>
        /// 获得实物拍摄图
        /// </summary>
        /// <param name="authId">授权码</param>
        /// <param name="facNum">主厂商ID</param>
        /// <param name="partNum">零件号</param>
        /// <returns>零件实物拍摄图</returns>
        public static HorRealImageExtendModel[] GetHorRealImage(string authId, string facNum, string partNum, string facType, string brandNum)
        {
            CusCondition cond = new CusCondition();
            cond.version = EpcGlobal.Instance.Version;
            // Same five pairs as GetOriCarExtendModelList, with horflag fixed at 1.
            cond.para = string.Format("\"fac_number\":\"{0}\" , \"part_number\":\"{1}\" , \"fac_type\":\"{2}\" , \"brand_number\":\"{3}\" , \"horflag\":\"{4}\"", facNum, partNum, facType, brandNum, 1);
            return WcfDataLoader.Instance.GetHorRealImage(authId, cond);
        }

        /// <summary>
        /// 相关套装配件
        /// </summary>
        /// <param name="authId">授权码</param>
        /// <param name="facNum">厂商ID</param>
        /// <param name="partNum">零件号</param>
        /// <returns>相关套装配件</returns>
        public static HorPartKitModel[] GetPartKitList(string authId, string facNum, string partNum, string facType, string brandNum)
        {
            CusCondition cond = new CusCondition();
            cond.version = EpcGlobal.Instance.Version;
            // Same five pairs as GetHorRealImage; only the service method differs.
            cond.para = string.Format("\"fac_number\":\"{0}\" , \"part_number\":\"{1}\" , \"fac_type\":\"{2}\" , \"brand_number\":\"{3}\" , \"horflag\":\"{4}\"", facNum, partNum, facType, brandNum, 1);
            return WcfDataLoader.Instance.GetPartKitList(authId, cond);
        }

        /// <summary>
        /// 查看广告图
        /// </summary>
        /// <param name="type">标识</param>
        /// <returns>广告图</returns>
        public static HorAdvertModel GetHorAdvertImageModel(string type)
        {
            // Passes the type straight through, with no condition object or version.
            return WcfDataLoader.Instance.GetHorAdvertImageModel(type);
        }

        /// <summary>
        /// 得到专营店地图坐标列表
        /// </summary>
        /// <param name="facNum">厂商ID</param>
        /// <returns>专营店地图坐标列表</returns>
        public static HorFacMapModel[] GetFacMapList(string facNum)
        {
            // Passes the manufacturer number straight through, with no condition object or
            // version.
            return WcfDataLoader.Instance.GetFacMapList(facNum);
        }

        /// <summary>
        /// 获得零件实物图
        /// </summary>
        /// <param name="manufacturerId">厂商编号</param>
        /// <param name="partNum">零件号</param>
        public static string GetQCJAPCRealImage(string manufacturerId, string partNum)
        {
            string driverIp = "";

            // Unlike the other queries, the condition is a bare para-style string with no
            // condition object or version, and the manufacturer id appears both inside it and as a
            // separate argument.
            string condition = string.Format("\"part_number\":\"{0}\" , \"fac_number\":\"{1}\"", partNum, manufacturerId);

            return WcfDataLoader.Instance.GetQCJAPCRealImage(manufacturerId, condition, driverIp);
        }

        /// <summary>
        /// 退出时给服务端发消息
        /// </summary>
        public static void CloseEpc(string clientGuid, bool isHor = false)
        {
            // isHor defaults to false, so callers that omit it send false to the service.
            WcfDataLoader.Instance.CloseEpc(clientGuid, isHor);
        }

        /// <summary>
        /// 查询产品类和子系统列表
        /// </summary>
        /// <returns>获取产品类和子系统列表</returns>
        public static BaseCytaRexModel[] GetBaseAllCytaRexList()
        {
            // Returns the service's array unchanged, which may be null; GetCytaRexByManufacturer
            // relies on that check.
            return WcfDataLoader.Instance.GetBaseAllCytaRexList();
        }

        /// <summary>
        /// The catalogue of a manufacturer, for the home page's query that carries only the
        /// manufacturer and the VIN: the menu's entry whose author code is that manufacturer id
        /// (null when there is none).
        /// </summary>
        public static BaseCytaRexModel GetCytaRexByManufacturer(string manufacturerId)
        {
            // The full list is requested on every call; nothing is cached here.
            var list = GetBaseAllCytaRexList();
            // Array.Find returns the first entry whose EpcAuthor equals the id under ordinal
            // string comparison, so when several entries match, the earliest one wins.
            return list == null ? null : Array.Find(list, P => P.EpcAuthor == manufacturerId);
        }

        /// <summary>
        /// 判断车盟用户/非车盟用户是否为权限管理员
        /// </summary>
        public static ReturnStateModel AllianceUseIsShopAdmin()
        {
            // Pass-through with no arguments; the result model comes straight from the service.
            return WcfDataLoader.Instance.AllianceUseIsShopAdmin();
        }

        /// <summary>
        /// 进行U币扣除或增加
        /// </summary>
        public static UserOperateResult OperateCarBeansUseAmount(string RuleId, string manufacture_id, string vinCode)
        {
            // The three arguments are forwarded in the same order without validation.
            return WcfDataLoader.Instance.OperateCarBeansUseAmount(RuleId, manufacture_id, vinCode);
        }

        /// <summary>
        /// Vin码查询次数
        /// </summary>
        public static ResultContentModel VinlockCarPC(string vincode, string manufactureId)
        {
            // Forwards the VIN and manufacturer id unchanged.
            return WcfDataLoader.Instance.VinlockCarPC(vincode, manufactureId);
        }

        /// <summary>
        /// 检查服务器状态
        /// </summary>
        public static ServerStutas CheckServerStatus(string clientGuid, string authCode, string horAuthCode, bool isLockVin)
        {
            // All four values, including the isLockVin flag, are forwarded unchanged.
            return WcfDataLoader.Instance.CheckServerStatus(clientGuid, authCode, horAuthCode, isLockVin);
        }

        /// <summary>
        /// 得到服务器端返回数据
        /// </summary>
        /// <param name="id">标识</param>
        /// <returns>服务器端返回数据</returns>
        public static string GetBaseConfigValueById(string id)
        {
            // Same lookup that GetImage uses to fill the cached image server address, but this
            // method caches nothing.
            return WcfDataLoader.Instance.GetBaseConfigValueById(id);
        }

        public static List<HorImageGpModel> GetHorImageGpList(string authId, HorImageGpCondition cond )
        {
            CusCondition wcfcond = new CusCondition();
            // The version is set to an empty string here instead of EpcGlobal.Instance.Version,
            // which most other methods use.
            wcfcond.version = "";

            // Eight pairs copied from cond without coalescing; null fields come out as empty
            // values.
            wcfcond.para = string.Format("\"vincode\":\"{0}\" , \"fac_number\":\"{1}\" , \"series_number\":\"{2}\" , \"myear\":\"{3}\" , \"models\":\"{4}\" , \"sys_id\":\"{5}\" , \"subsys_id\":\"{6}\" , \"partgroup_id\":\"{7}\"", cond.vincode, cond.fac_number, cond.series_number, cond.myear, cond.models, cond.sys_id, cond.subsys_id, cond.partgroup_id);

            return WcfDataLoader.Instance.GetHorImageGpList(authId,wcfcond);
        }

        /// <summary>
        /// 获取广告栏
        /// </summary>
        public static DALDARAAdModel GetAdvert(string manufacturerId, GlobalAdModel model)
        {
            // The five GlobalAdModel fields are unpacked into separate arguments in this order;
            // model must not be null, because its properties are read directly.
            return WcfDataLoader.Instance.GetAdImage(manufacturerId, model.BrandNumber, model.GrpId, model.MainNumber, model.SubNumber, model.ImageDispcode);
        }

        /// <summary>
        /// 获取广告栏图片
        /// </summary>
        /// <param name="path">图片路径</param>
        /// <returns>图片</returns>
        public static byte[] GetAdvertImage(string path)
        {
            // Forwards the path unchanged and returns the service's bytes as they are.
            return WcfDataLoader.Instance.GetAdImageData(path);
        }

        /// <summary>
        /// Returns the service's server record for the code unchanged.
        /// </summary>
        public static Epc.Models.Models.ServerModel GetServerInfo(string ServerCode)
        {
            return WcfDataLoader.Instance.GetServerInfo(ServerCode);
        }

        /// <summary>
        /// 获取相关部件图片部件信息
        /// </summary>
        /// <param name="manufacturerId">工厂ID</param>
        /// <param name="facNum">厂家编号</param>
        /// <param name="seriesNum">车系编号</param>
        /// <param name="detailId">zGroupId</param>
        /// <param name="rowNum">图片行号</param>
        /// <param name="partNum">零件号</param>
        public static List<DALDARAJumpDetailModel> GetDALDARAJumpDetailModels(string manufacturerId, string facNum, string seriesNum, long detailId, string partNum, string rowNum)
        {
            CusCondition cond = new CusCondition();
            // As in GetHorImageGpList, the version is an empty string rather than the global
            // version.
            cond.version = "";

            // detailId is a long written as plain digits, and rowNum is sent as given; the pairs
            // follow the order fac_number, series_number, detailid, part_number, row_number.
            cond.para = string.Format("\"fac_number\":\"{0}\" , \"series_number\":\"{1}\" , \"detailid\":\"{2}\" , \"part_number\":\"{3}\" , \"row_number\":\"{4}\"", facNum, seriesNum, detailId, partNum, rowNum);

            // The manufacturer id is passed separately and is not part of para.
            return WcfDataLoader.Instance.GetDALDARAJumpDetailModels(manufacturerId, cond);
        }
    }
}
