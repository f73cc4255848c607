/*
 * Provides static query methods that turn caller arguments into request objects for the shared
 * WcfDataLoader.Instance and BaseWcfDataLoader.Instance loaders, plus one HTTP post through
 * BaseHttpUtils. Most catalogue queries fill a DALDARACusCondition, CusCondition or BaseCondition.
 * Their para member is a comma-separated run of "key":"value" pairs without outer braces, and
 * their version is either empty or EpcGlobal.Instance.Version. The LandRover* methods instead fill
 * a LandRoverQueryInfoModel with a QueryType number and parse the returned Content as JSON. The
 * class has no fields; the only global value it writes is CommonGlobal.Instance.ImageSvAdd, and it
 * reads EpcGlobal.Instance.Version.
 */
using System;
using System.Collections.Generic;
using ZalvaVel.WCFProxy.SelviRio;
using ZalvaVel.Epc.EpcMain.Model.DaldaraModel;
using ZalvaVel.Epc.Infrastructure.Base;
using ZalvaVel.Common.Log;
using System.ServiceModel;
using ZalvaVel.SelviRio.WCFProxy;
using ZalvaVel.SelviRio.WCFProxy.Models;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Epc.Events;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Epc.EpcMain.Model;
using ZalvaVel.Epc.Infrastructure.Models;
using ZalvaVel.Util;

namespace ZalvaVel.Epc.EpcMain.Common
{
    /// <summary>
    /// 数据载入处理类
    /// </summary>
    public class DataLoader
    {
        #region 品牌 -> 车系 -> 车型   "DALDARACustomeFilter"

        /// <summary>
        /// 根据制造商代码获得品牌 -> 车系 -> 车型的列表
        /// </summary>
        /// <param name="manufacturerId">制造商代码</param>
        /// <param name="ACondition">查询条件</param>
        /// <returns>APC品牌信息列表</returns>
        public static List<DALDARACustomeFilterModel> GetCustomeModel(string manufacturerId, CustomeFilterCodition ACondition, string authId)
        {
            // The result is always a new list, so callers get an empty list, never null, when the
            // loader returns null or an empty array.
            var ReList = new List<DALDARACustomeFilterModel>();

            // For example, pfiltercode "A", pfac_number "F1", every other condition member null
            // and authId "X" give "filtercode":"A" , "fac_number":"F1" , "brand_number":"" ,
            // "series_number":"" , "ModelCondition":"" , "AuthID":"X".
            var queryCondition = new DALDARACusCondition();
            queryCondition.version = ""; //版本号
            // Each condition member is coalesced to empty text, so a missing filter still sends
            // its key with an empty value. authId is written as given; a null authId also prints
            // as empty text, because string.Format writes null arguments as empty strings.
            queryCondition.para = string.Format("\"filtercode\":\"{0}\" , \"fac_number\":\"{1}\" , \"brand_number\":\"{2}\" , \"series_number\":\"{3}\" , \"ModelCondition\":\"{4}\" , \"AuthID\":\"{5}\""
                , ACondition.pfiltercode ?? ""
                , ACondition.pfac_number ?? ""
                , ACondition.pbrand_number ?? ""
                , ACondition.pseries_number ?? ""
                , ACondition.pModelCondition ?? ""
                , authId);

            // GetCustomeModel and GetMainSubGroupList both yield DALDARACustomeFilterModel rows,
            // but they call different loader methods with different key sets.
            var ret = WcfDataLoader.Instance.GetDALDARACustomeFilterList(manufacturerId, queryCondition);
            // Both null and zero-length arrays are skipped here, which leaves the empty list
            // created at the start of the method.
            if (ret != null && ret.Length > 0)
            {
                ReList.AddRange(ret);
            }

            // The list is owned by the caller; nothing in this class keeps a reference to it.
            return ReList;
        }

        /// <summary>
        /// 获得品牌多车辆信息
        /// </summary>
        /// <param name="manufacturerId"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        public static List<DALDARAModelExtend> GetModelExtend(string manufacturerId, ModelSearchCondition condition, string facNum)
        {
            // Same empty-list rule as GetCustomeModel: the returned list is never null.
            var ReList = new List<DALDARAModelExtend>();

            var queryCondition = new DALDARACusCondition();
            queryCondition.version = ""; //版本号
            // Paging values are written as quoted text, so pPageIndex 2 and pPageSize 20 appear as
            // "PageIndex":"2" , "PageSize":"20". fac_number comes from the facNum argument, not
            // from the condition.
            queryCondition.para = string.Format("\"series_number\":\"{0}\" , \"ModelCondition\":\"{1}\" , \"PageIndex\":\"{2}\" , \"PageSize\":\"{3}\" , \"fac_number\":\"{4}\""
                , condition.pseries_number ?? ""
                , condition.pModelCondition ?? ""
                , condition.pPageIndex
                , condition.pPageSize
                , facNum);

            // The rows returned are one page, as selected by PageIndex and PageSize inside para.
            var ret = WcfDataLoader.Instance.GetDALDARAModelExtend(manufacturerId, queryCondition); ;
            if (ret != null && ret.Length > 0)
            {
                ReList.AddRange(ret);
            }

            return ReList;
        }

        /// <summary>
        /// 获得品牌多车辆数量
        /// </summary>
        /// <param name="manufacturerId"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        public static int GetModelCount(string manufacturerId, ModelSearchCondition condition, string facNum)
        {
            // Builds exactly the same para as GetModelExtend, so a count and a page requested with
            // the same condition and facNum carry identical filters.
            var queryCondition = new DALDARACusCondition();
            queryCondition.version = ""; //版本号
            queryCondition.para = string.Format("\"series_number\":\"{0}\" , \"ModelCondition\":\"{1}\" , \"PageIndex\":\"{2}\" , \"PageSize\":\"{3}\" , \"fac_number\":\"{4}\""
                , condition.pseries_number ?? ""
                , condition.pModelCondition ?? ""
                , condition.pPageIndex
                , condition.pPageSize
                , facNum);

            // pPageSize is passed twice: inside para and as a separate argument. How the separate
            // value is used is decided inside GetDALDARAModelCount.
            return WcfDataLoader.Instance.GetDALDARAModelCount(manufacturerId, condition.pPageSize, queryCondition);
        }

        #endregion

        #region 品牌 -> 车系 -> 车型

        /// <summary>
        /// 获得车系排序列表
        /// </summary>
        /// <param name="manufacturerId"></param>
        /// <returns></returns>
        public static List<BaseSeriesOrderModel> GetSeriesOrderList(string manufacturerId)
        {
            // Wraps the series order array in a list; a null or empty result becomes an empty
            // list.
            var retOrderList = new List<BaseSeriesOrderModel>();

            var retArray = WcfDataLoader.Instance.GetDALDARASeriesOrderList(manufacturerId);
            if (retArray != null && retArray.Length > 0)
            {
                retOrderList.AddRange(retArray);
            }

            return retOrderList;
        }

        #endregion

        #region 主组 --> 子组

        /// <summary>
        /// 获得主组 --> 子组列表 
        /// </summary>
        /// <param name="manufacturerId">制造商代码</param>
        /// <param name="condition">主组条件</param>
        /// <param name="vinCode">VIN码</param>
        /// <returns>主组列表</returns>
        public static List<DALDARACustomeFilterModel> GetMainSubGroupList(string manufacturerId, MainSubCondition condition, string vinCode, string facNum, string pattern)
        {
            // Starts empty and is filled only when the loader returns at least one row.
            var ReList = new List<DALDARACustomeFilterModel>();

            var queryCondition = new DALDARACusCondition();
            queryCondition.version = ""; //版本号
            // pfiltercode, vinCode and facNum are not coalesced, but string.Format prints a null
            // argument as empty text, so their output for null matches the coalesced members.
            // These nine keys are always present in the order shown; pattern is the only optional
            // key.
            var paras= string.Format("\"filtercode\":\"{0}\" , \"series_number\":\"{1}\" , \"main_number\":\"{2}\" , \"sub_number\":\"{3}\" , \"ModelCondition\":\"{4}\" , \"ModelId\":\"{5}\" , \"VinFlg\":\"{6}\" , \"vincode\":\"{7}\" , \"fac_number\":\"{8}\""
                , condition.pfiltercode
                , condition.pseries_number ?? ""
                , condition.pmain_number ?? ""
                , condition.psub_number ?? ""
                , condition.pModelCondition ?? ""
                , condition.pModelId ?? ""
                , condition.pVinFlg ?? ""
                , vinCode
                , facNum);
            // pattern is appended only when it holds non-blank text, and always after fac_number.
            // With pattern "P2" the string ends in "fac_number":"F1" , "pattern":"P2". With null,
            // empty or spaces-only input, the key is left out entirely rather than sent empty.
            if (!string.IsNullOrWhiteSpace(pattern))
                paras += string.Format(" , \"pattern\":\"{0}\"", pattern);
            // Assigned only after the optional pattern step, because the Format result alone would
            // lack that key.
            queryCondition.para = paras;
            var ret = WcfDataLoader.Instance.GetDALDARAMainSubGroupList(manufacturerId, queryCondition);
            if (ret != null && ret.Length > 0)
            {
                // Rows are copied into the list; the loader's array itself is not returned.
                ReList.AddRange(ret);
            }

            return ReList;
        }

        #endregion

        #region 获得图片信息

        /// <summary>
        /// 获得图片信息
        /// </summary>
        /// <param name="imgFlg">图片类型描述：1大图、2subgrp缩略图、3模糊的大图、4透明的大图 5图片翻页 6配件信息的缩略图</param>
        /// <param name="manufacturerId">制造商代码</param>
        /// <param name="imgName">图片名字</param>
        /// <returns>图片信息</returns>
        public static byte[] GetImage(int imgFlg, string manufacturerId, string imgName)
        {
            // The image server address is fetched lazily. The first call that finds
            // CommonGlobal.Instance.ImageSvAdd blank reads a configuration value by id and stores
            // it there, so later calls skip the lookup.
            if (string.IsNullOrWhiteSpace(CommonGlobal.Instance.ImageSvAdd))
            {
                // If the lookup itself yields blank text, the check above stays true and the next
                // call repeats the lookup.
                CommonGlobal.Instance.ImageSvAdd = ZalvaVel.SelviRio.WCFProxy.WcfDataLoader.Instance.GetBaseConfigValueById("ID00012");
            }

            // imgFlg selects one of the image kinds listed in the summary and is forwarded
            // unchanged. The cached address travels with every request.
            return ZalvaVel.SelviRio.WCFProxy.WcfDataLoader.Instance.GetDALDARAImage(imgFlg, manufacturerId, imgName, CommonGlobal.Instance.ImageSvAdd);
        }

        #endregion

        #region 接口方法

        /// <summary>
        /// 扩展图片\特权内容\车型编码描述
        /// </summary>
        /// <param name="manufacturerId">制造商代码</param>
        /// <param name="facNum">橱窗代码</param>
        /// <returns>扩展信息</returns>
        public static DALDARAExattrModel[] GetExattrList(string manufacturerId, string facNum)
        {
            var queryc = new DALDARACusCondition();
            // This call sends the current EpcGlobal version, while most DALDARACusCondition queries in
            // this class send an empty version.
            queryc.version = EpcGlobal.Instance.Version;
            // Only fac_number goes into para; the manufacturer id is a separate loader argument.
            queryc.para = string.Format("\"fac_number\":\"{0}\"", facNum);


            // Returns the loader's array as is, which may be null; unlike the list methods at the
            // top of the class, nothing wraps the result.
            return WcfDataLoader.Instance.GetDALDARAExattrList(manufacturerId, queryc);
        }

        /// <summary>
        /// 根据VIN码 车系代码 condition中的获得子组受影响图片列表信息
        /// </summary>
        /// <param name="manufacturerId">制造商代码</param>
        /// <param name="facNum">橱窗代码</param>
        /// <returns></returns>
        public static DALDARAImageGroupModel[] GetImageGroupVinList
            (string manufacturerId
            , ImageVinCondition condition
            , string facNum
            , string pattern
            , string modelcondition)
        {
            var queryc = new DALDARACusCondition();
            // The version stays empty here, while GetImagePartVinList and GetCondVinList send
            // EpcGlobal.Instance.Version.
            queryc.version = ""; //版本号
            // Six condition members are coalesced; facNum and modelcondition are written directly.
            // The keys here are series, myear, models, main and sub, not the series_number style
            // used by the model queries.
            var paras= string.Format("\"vincode\":\"{0}\" , \"series\":\"{1}\" , \"myear\":\"{2}\" , \"models\":\"{3}\" , \"main\":\"{4}\" , \"sub\":\"{5}\" , \"fac_number\":\"{6}\" , \"ModelCondition\":\"{7}\""
                , condition.pvincode ?? ""
                , condition.pseries ?? ""
                , condition.pmyear ?? ""
                , condition.pmodels ?? ""
                , condition.pmain ?? ""
                , condition.psub ?? ""
                , facNum
                , modelcondition);
            // Same optional pattern rule as GetMainSubGroupList: appended only when non-blank,
            // placed after ModelCondition.
            if (!string.IsNullOrWhiteSpace(pattern))
                paras += string.Format(" , \"pattern\":\"{0}\"", pattern);
            queryc.para = paras;

            // The caller receives the loader's array directly, so a null is passed up.
            return WcfDataLoader.Instance.GetDALDARAImageGroupVinList(manufacturerId, queryc);
        }

        /// <summary>
        /// 根据条件 condition中的获得配件POS图列表信息
        /// </summary>
        /// <param name="manufacturerId">制造商代码</param>
        /// <param name="imgFlg">图片显示区分</param> 
        /// <param name="facNum">橱窗代码</param>
        /// <returns></returns>
        public static DALDARAImagePartModel[] GetImagePartVinList
            (string manufacturerId
            , HorPartVinCondition condition
            , string imgFlg
            , string facNum
            , string pattern
            , string modelcondition
            , int refreshType)
        {
            var queryc = new DALDARACusCondition();
            // This query carries the current EpcGlobal.Instance.Version rather than an empty
            // version.
            queryc.version = EpcGlobal.Instance.Version; //版本号
            // Twelve condition members are coalesced to empty text. imgFlg, facNum and
            // modelcondition are written as given, with imgFlg sent as a quoted string under
            // imgflg.
            var paras= string.Format("\"vincode\":\"{0}\" , \"series\":\"{1}\" , \"myear\":\"{2}\" , \"models\":\"{3}\" , \"main\":\"{4}\" , \"sub\":\"{5}\" , \"imageid\":\"{6}\" , \"brandnumber\":\"{7}\" , \"grpid\":\"{8}\" , \"projectcode\":\"{9}\" , \"areacode\":\"{10}\" , \"companycode\":\"{11}\" , \"imgflg\":\"{12}\" , \"fac_number\":\"{13}\" , \"ModelCondition\":\"{14}\""
                , condition.pvincode ?? ""
                , condition.pseries ?? ""
                , condition.pmyear ?? ""
                , condition.pmodels ?? ""
                , condition.pmain ?? ""
                , condition.psub ?? ""
                , condition.pimageid ?? ""
                , condition.pbrandnumber ?? ""
                , condition.pgrpid ?? ""
                , condition.pprojectcode ?? ""
                , condition.pareacode ?? ""
                , condition.pcompanycode ?? ""
                , imgFlg
                , facNum
                , modelcondition);
            // When both are present, pattern is placed before FreshType.
            if (!string.IsNullOrWhiteSpace(pattern))
                paras += string.Format(" , \"pattern\":\"{0}\"", pattern);
            // FreshType is the only key in this class written as an unquoted number. A positive
            // refreshType is sent as is; for example, refreshType 3 appends , "FreshType":3.
            if (refreshType > 0)
            {
                paras += string.Format(" , \"FreshType\":{0}", refreshType);
            }
            else
            {
                // With refreshType zero or negative, FreshType 1 is sent only when imgFlg is
                // exactly the text "0". Any other imgFlg, including "00" or null, sends no
                // FreshType key. So refreshType 0 with imgFlg "0" adds , "FreshType":1, while
                // refreshType 0 with imgFlg "1" adds nothing.
                if (imgFlg == "0")
                {
                    paras += string.Format(" , \"FreshType\":{0}", 1);
                }
            }
            // Assigned after every optional key, so the loader sees the complete string.
            queryc.para = paras;
            return WcfDataLoader.Instance.GetDALDARAImagePartVinList(manufacturerId, queryc);
        }

        /// <summary>
        /// 根据车系代码 车型代码 9个条件件获得子组列表信息
        /// </summary>
        /// <param name="manufacturerId">制造商代码</param>
        /// <param name="authId">授权番号</param>
        /// <param name="facNum">橱窗代码</param>
        /// <returns>子组列表信息</returns>
        public static DALDARAImageGroupModel[] GetCondVinList
            (string manufacturerId
            , CondCondition condition
            , string authId
            , string facNum
            , string type)
        {
            var queryc = new DALDARACusCondition();
            // Versioned like GetImagePartVinList, unlike most DALDARACusCondition queries in this
            // class.
            queryc.version = EpcGlobal.Instance.Version; //版本号
            // Fourteen keys are always present. pcount, authId, facNum, type and pModelCondition
            // are not coalesced; a null among them prints as empty text. authId goes inside para
            // under AuthID, as in GetCustomeModel, not as a separate loader argument.
            queryc.para = string.Format("\"vincode\":\"{0}\" , \"brand\":\"{1}\" , \"grp\":\"{2}\" , \"series\":\"{3}\" , \"myear\":\"{4}\" , \"models\":\"{5}\" , \"main\":\"{6}\" , \"sub\":\"{7}\" , \"num\":\"{8}\" , \"count\":\"{9}\" , \"AuthID\":\"{10}\" , \"fac_number\":\"{11}\" , \"type\":\"{12}\" , \"ModelCondition\":\"{13}\""
                , condition.pvincode ?? ""
                , condition.pbrand ?? ""
                , condition.pgrp ?? ""
                , condition.pseries ?? ""
                , condition.pmyear ?? ""
                , condition.pmodels ?? ""
                , condition.pmain ?? ""
                , condition.psub ?? ""
                , condition.pnum ?? ""
                , condition.pcount
                , authId
                , facNum
                , type
                , condition.pModelCondition);

            // Returns the loader's array directly, so null is possible.
            return WcfDataLoader.Instance.GetDALDARACondVinList(manufacturerId, queryc);
        }

        /// <summary>
        /// 根据采购件件编号条件件获得配件件系列表信息
        /// </summary>
        /// <param name="manufacturerId">制造商代码</param>
        /// <param name="facNum">橱窗代码</param>
        /// <returns></returns>
        public static DALDARAReplacePartSvModel[] GetReplaceList
            (string manufacturerId
            , HorPartNumCondition condition
            , string facNum)
        {
            var queryc = new DALDARACusCondition();
            queryc.version = ""; //版本号
            // The part number from condition.pnumber, coalesced to empty text, goes under the key
            // number here, while Get4SPriceList sends the same member under id.
            queryc.para = string.Format("\"number\":\"{0}\" , \"fac_number\":\"{1}\""
                , (condition.pnumber??"")
                , facNum);

            // No wrapping is done; a null from the loader reaches the caller.
            return WcfDataLoader.Instance.GetDALDARAReplaceList(manufacturerId, queryc);
        }

        #endregion

        #region 广告

        /// <summary>
        /// 获取指定filestorage table中的信息
        /// </summary>
        /// <param name="manufacturerId">制造商代码</param>
        /// <returns>指定信息</returns>
        public static DALDARAAdModel GetAdvert(string manufacturerId, GlobalAdModel model)
        {
            // Five GlobalAdModel members are passed as separate arguments instead of a para
            // string. model is dereferenced directly, so a null model throws here.
            return WcfDataLoader.Instance.GetAdImage(manufacturerId, model.BrandNumber, model.GrpId, model.MainNumber, model.SubNumber, model.ImageDispcode);
        }

        /// <summary>
        /// 获取指定文件流
        /// </summary>
        /// <param name="path">文件路径</param>
        /// <returns>文件流</returns>
        public static byte[] GetAdvertImage(string path)
        {
            // The path is forwarded unchanged, and the bytes the loader returns are handed back as
            // is.
            return WcfDataLoader.Instance.GetAdImageData(path);
        }

        /// <summary>
        /// 获得配件扩展信息
        /// </summary>
        /// <param name="manufacturerId">制造商代码</param>
        /// <param name="detailid">配件ID</param>
        /// <param name="facNum">橱窗代码</param>
        /// <returns></returns>
        public static DALDARAPartsExattrModel[] GetPartsExattrList
            (string manufacturerId
            ,long detailid
            ,string facNum)
        {
            var queryc = new DALDARACusCondition();
            queryc.version = ""; //版本号
            // detailid is a long written as quoted digits; for example, 1234 becomes "id":"1234" ,
            // "fac_number":"F1".
            queryc.para = string.Format("\"id\":\"{0}\" , \"fac_number\":\"{1}\""
                , detailid
                , facNum);

            return WcfDataLoader.Instance.GetDALDARAPartsExattrList(manufacturerId, queryc);
        }

        #endregion

        #region 4s价格

        /// <summary>
        /// 根据条件获得4S价格列表
        /// </summary>
        /// <param name="manufacturerId">制造商代码</param>
        /// <param name="facNum">橱窗代码</param>
        /// <returns></returns>
        public static DALDARAPriceFor4SSvModel[] Get4SPriceList
            (string manufacturerId
            , HorPartNumCondition condition
            , string facNum,string brandnumber="",string pattern="")
        {
            var queryc = new DALDARACusCondition();
            queryc.version = ""; //版本号
            // There are two layouts. Without a pattern, only id and fac_number are sent. With a
            // non-blank pattern, brandnumber and pattern are added, so brandnumber has no effect
            // whenever pattern is blank, even if the caller passes one.
            if (string.IsNullOrWhiteSpace(pattern))
            {
                queryc.para = string.Format("\"id\":\"{0}\" , \"fac_number\":\"{1}\""
                                    , (condition.pnumber ?? "")
                                    , facNum);
            }
            else
            {
                // Example: pnumber "N1", facNum "F1", brandnumber "B" and pattern "P" give
                // "id":"N1" , "fac_number":"F1" , "brandnumber":"B" , "pattern":"P". Callers using
                // the three-argument form get the default empty pattern and therefore the short
                // layout.
                queryc.para = string.Format("\"id\":\"{0}\" , \"fac_number\":\"{1}\" , \"brandnumber\":\"{2}\" , \"pattern\":\"{3}\""
                                    , (condition.pnumber ?? "")
                                    , facNum
                                    ,brandnumber
                                    ,pattern);
            }

            return WcfDataLoader.Instance.GetDALDARA4SPriceList(manufacturerId, queryc);
        }

        #endregion

        #region 品牌价格

        /// <summary>
        /// 根据件ID获得品牌价格列表
        /// </summary>
        /// <param name="manufacturerId">制造商代码</param>
        /// <returns>品牌价格列表</returns>
        public static DALDARABrandPriceSvModel[] GetBrandPriceList
            (string manufacturerId
            , HorPartNumCondition condition)
        {
            var queryc = new DALDARACusCondition();
            queryc.version = ""; //版本号
            // Only the part number is sent; there is no fac_number key, unlike GetReplaceList,
            // which takes the same condition type.
            queryc.para = string.Format("\"number\":\"{0}\""
                , (condition.pnumber ?? ""));

            return WcfDataLoader.Instance.GetDALDARABrandPriceList(manufacturerId, queryc);
        }

        #endregion

        #region 

        /// <summary>
        /// 配件DETAIL画面->第3弹DIALOG->VIN社图片查询第2弹里的配件列表超链接
        /// </summary>
        /// <param name="manufacturerId">制造商代码</param>
        /// <param name="condition">车系配置模式、车系编码、年份、厂牌代码、主组号、子组号</param>
        /// <returns>车型代码拼接</returns>
        public static string GetModelIdConcat
            (string manufacturerId
            , ModelIdConcatCondition condition)
        {
            var queryc = new DALDARACusCondition();
            queryc.version = ""; //版本号
            // All three condition members are coalesced. The loader returns a single string, which
            // the summary describes as concatenated model codes.
            queryc.para = string.Format("\"fac_number\":\"{0}\" , \"series_number\":\"{1}\" , \"ModelCondition\":\"{2}\""
                , (condition.pfac_number ?? "")
                , (condition.pseries_number ?? "")
                , (condition.pModelCondition ?? ""));

            return WcfDataLoader.Instance.GetDALDARAModelIdConcat(manufacturerId, queryc);
        }

        #endregion

        #region 原厂机种

        /// <summary>
        /// 原厂机种列表
        /// </summary>
        /// <param name="facNum">橱窗代码</param>
        /// <param name="partId">件ID</param>
        /// <returns>原厂机种列表</returns>
        public static DALDARAOriCarModel[] GetOriCarModelList(string manufacturerId, string facNum, string partId)
        {
            var queryc = new DALDARACusCondition();
            queryc.version = ""; //版本号
            // This query uses the short keys fac and num instead of fac_number and number, with
            // facNum and partId written as given.
            queryc.para = string.Format("\"fac\":\"{0}\" , \"num\":\"{1}\""
                , facNum
                , partId);

            return WcfDataLoader.Instance.GetDALDARAOriCarModelList(manufacturerId, queryc);
        }

        /// <summary>
        /// 互换件列表
        /// </summary>
        /// <param name="manufacturerId">制造商代码</param>
        /// <param name="partId">件ID</param>
        /// <returns>互换件列表</returns>
        public static DALDARATecPartModel[] GetTecpartList(string manufacturerId, string partId)
        {
            var queryc = new DALDARACusCondition();
            queryc.version = ""; //版本号
            // Same one-key layout as GetCarBrandPartList and GetDALDARAPartSpec; only the loader
            // method differs.
            queryc.para = string.Format("\"number\":\"{0}\"", partId);

            return WcfDataLoader.Instance.GetDALDARATecpartList(manufacturerId, queryc);
        }

        /// <summary>
        /// 通用件列表
        /// </summary>
        /// <param name="manufacturerId">制造商代码</param>
        /// <param name="partId">件ID</param>
        /// <returns>通用件列表</returns>
        public static DALDARACarBrandPartModel[] GetCarBrandPartList(string manufacturerId, string partId)
        {
            var queryc = new DALDARACusCondition();
            queryc.version = ""; //版本号
            // Identical para to GetTecpartList for the same partId; the result type comes from
            // GetDALDARACarBrandPartList.
            queryc.para = string.Format("\"number\":\"{0}\"", partId);

            return WcfDataLoader.Instance.GetDALDARACarBrandPartList(manufacturerId, queryc);
        }

        /// <summary>
        /// 图册一览
        /// </summary>
        /// <param name="manufacturerId">制造商代码</param>
        /// <param name="series">车系代码</param>
        /// <param name="facNum">橱窗代码</param>
        /// <returns>图册一览列表</returns>
        public static DALDARASelSeriesModel[] GetCatalog(string manufacturerId, string series, string facNum)
        {
            var queryc = new DALDARACusCondition();
            queryc.version = ""; //版本号
            // series and facNum are written as given; a null prints as empty text.
            queryc.para = string.Format("\"series\":\"{0}\" , \"fac_number\":\"{1}\""
                , series
                , facNum);

            return WcfDataLoader.Instance.GetDALDARACatalog(manufacturerId, queryc);
        }

        /// <summary>
        /// 配件规格取得
        /// </summary>
        /// <param name="manufacturerId">制造商代码</param>
        /// <param name="partId">件ID</param>
        /// <returns>配件规格</returns>
        public static string GetDALDARAPartSpec(string manufacturerId, string partId)
        {
            var queryc = new DALDARACusCondition();
            queryc.version = ""; //版本号
            queryc.para = string.Format("\"number\":\"{0}\"", partId);

            // Unlike its neighbours, this call returns a single string rather than an array.
            return WcfDataLoader.Instance.GetDALDARAPartSpec(manufacturerId, queryc);
        }

        #endregion

        #region 车辆描述码

        /// <summary>
        /// 车辆描述码取得
        /// </summary>
        /// <param name="manufacturerId">制造商代码</param>
        /// <param name="facNum">橱窗代码</param>
        /// <param name="desc">车辆描述码</param>
        /// <returns>车辆描述码列表</returns>
        public static DaldaraDescModel[] GetDALDARADescList(string manufacturerId, string facNum, string seriesNum, string desc)
        {
            var queryc = new DALDARACusCondition();
            queryc.version = ""; //版本号
            // seriesNum has no param tag above, but it fills series_number between fac_number and
            // desc_code.
            queryc.para = string.Format("\"fac_number\":\"{0}\" , \"series_number\":\"{1}\" , \"desc_code\":\"{2}\""
                , facNum
                , seriesNum
                , desc);

            return WcfDataLoader.Instance.GetDALDARADescList(manufacturerId, queryc);
        }

        #endregion

        #region 配件信息取得

        /// <summary>
        /// 配件信息取得
        /// </summary>
        /// <param name="manufacturerId">制造商代码</param>
        /// <param name="detailid">配件ID</param>
        /// <param name="facNum">橱窗代码</param>
        /// <param name="vincode">VIN码</param>
        /// <returns>配件信息列表</returns>
        public static DaldaraNameExplainModel[] GetDALDARANameExplainList(string manufacturerId, long detailid, string facNum, string vincode)
        {
            var queryc = new DALDARACusCondition();
            queryc.version = ""; //版本号
            // detailid is written as quoted digits; a null or empty vincode still sends the
            // vincode key with an empty value.
            queryc.para = string.Format("\"detailid\":\"{0}\" , \"fac_number\":\"{1}\" , \"vincode\":\"{2}\""
                , detailid
                , facNum
                , vincode);

            return WcfDataLoader.Instance.GetDALDARANameExplainList(manufacturerId, queryc);
        }


        #endregion

        #region

        /// <summary>
        /// 配件库存明细(partId: 逗号分隔的配件号)
        /// </summary>
        public static List<CommonPartsDetails> GetStockDetails(string partId, int pageIndex, int pageSize)
        {
            // Failures are not passed up: every failure path ends at the final return null, so
            // callers must check for null.
            try
            {
                Dictionary<string, object> dataParam = new Dictionary<string, object>();
                // The anonymous object's member names come from the parameter names, so renaming
                // partId, pageIndex or pageSize also renames the field inside data.
                dataParam.Add("data", new { partId, pageIndex, pageSize });

                // Posts to the querystockdetails action and reads the reply as a ReturnStateModel.
                ReturnStateModel result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("querystockdetails", dataParam);

                // Status "1" with content is the success case: Content is turned into text and
                // parsed as a list. Status "1" with null Content falls through to return null
                // without any message.
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    return JsonHelper.ConvertTo<List<CommonPartsDetails>>(result.Content.ToString());
                }
                else if (result != null && result.Status != "1")
                {
                    // Any other status shows result.Message through TopMessage.Error and then
                    // returns null; a null result returns null without a message.
                    ZalvaVel.Epc.Models.TopInfo.TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the post or the JSON conversion are logged under the name
                // GetStockDetails and not rethrown.
                Logger.Error("GetStockDetails", ex);
            }
            return null;
        }

        #endregion

        #region 新增广告点击和展示次数

        /// <summary>
        /// 新增点击和展示数量
        /// </summary>
        /// <param name="model">参数</param>
        /// <returns>返回结果</returns>
        public static int AddAdItemCtrLog(AdItemCtrlogModel model)
        {
            // The model goes to the loader unchanged, and its integer result is returned as is.
            return WcfDataLoader.Instance.AddAdItemCtrLog(model);
        }

        #endregion

        #region 配件名过滤列表

        /// <summary>
        /// 配件名过滤列表
        /// </summary>
        /// <param name="facNum">橱窗代码</param>
        public static DALDARAFilterLenModel[] GetFilterLenList(string facNum)
        {
            var queryc = new DALDARACusCondition();
            queryc.version = ""; //版本号
            // Only fac_number is sent, and no manufacturer id is passed to GetFilterLenList.
            queryc.para = string.Format("\"fac_number\":\"{0}\""
                , facNum);

            return WcfDataLoader.Instance.GetFilterLenList(queryc);
        }

        #endregion

        #region 主制造商版本取得

        /// <summary>
        /// 取得主制造商版本
        /// </summary>
        /// <param name="facNum">橱窗代码</param>
        public static VersionModel[] GetManuVersion(string facNum)
        {
            // This uses BaseCondition, not DALDARACusCondition, while filling the same version and
            // para members.
            var queryc = new BaseCondition();
            queryc.version = ""; //版本号
            queryc.para = string.Format("\"fac_number\":\"{0}\""
                , facNum);

            // The loader's array is returned directly, with no wrapping.
            return WcfDataLoader.Instance.GetManuVersion(queryc);
        }

        #endregion

        #region 根据VIN码检索车型配件改装部件描述

        /// <summary>
        /// 根据VIN码检索车型配件改装部件描述
        /// </summary>
        /// <param name="manufacturerId">制造商代码</param>
        /// <param name="vinCode">vin码</param>
        /// <param name="facNum">橱窗代码</param>
        /// <param name="models">车辆型号</param>
        /// <returns></returns>
        public static DALDARAVinDescModel[] GetGetDALDARAVinDescList(string manufacturerId, string vinCode, string facNum, string models, string CaptchaId, string CaptchaCode)
        {
            var queryc = new DALDARACusCondition();
            queryc.version = ""; //版本号
            // The key is vinCode with a capital C here, unlike the lower-case vincode used by the
            // other queries in this class.
            queryc.para = string.Format("\"vinCode\":\"{0}\" , \"fac_number\":\"{1}\" , \"models\":\"{2}\""
                , vinCode
                , facNum
                , models);
            // The VIN is also set on the condition's vin member, so it travels both inside para
            // and as its own field.
            queryc.vin = vinCode;
            // The captcha id and code are passed unchanged to the Compress variant of the loader
            // call.
            return WcfDataLoader.Instance.GetGetDALDARAVinDescListCompress(manufacturerId, queryc, CaptchaId, CaptchaCode);
        }

        #endregion

        #region 加强车辆查询

        public static CaptchaModel GetCaptcha()
        {
            // Takes no arguments and returns the loader's captcha model unchanged.
            return WcfDataLoader.Instance.GetCaptcha();
        }

        public static bool NeedCaptcha(string vin)
        {
            // Returns the loader's answer for this VIN unchanged.
            return WcfDataLoader.Instance.NeedCaptcha(vin);
        }

        #endregion

        #region Oe查询统计

        /// <summary>获取OE号查询统计信息
        /// </summary>
        /// <param name="vin"></param>
        /// <param name="oeNum"></param>
        /// <param name="partName"></param>
        /// <returns></returns>
        public static OeNumStatisticsModel GetOenumStatistics(string vin, string oeNum, string partName)
        {
            // All three values are forwarded unchanged; no condition object is built.
            return WcfDataLoader.Instance.GetOenumStatistics(vin, oeNum, partName);
        }

        #endregion

        #region OE询价记录查询统计

        /// <summary>保存OE号查询统计信息,返回True表示更新成功,否则表示失败
        /// </summary>
        /// <param name="vin"></param>
        /// <param name="oeNum"></param>
        /// <param name="partName"></param>
        /// <param name="supplierNum"></param>
        /// <param name="price4S"></param>
        /// <returns></returns>
        public static bool SaveEpcEnquiryHisInfo(string vin, string oeNum, string partName, int supplierNum, decimal price4S,string vehicleInfo)
        {
            // All six values go to the loader unchanged; per the summary, true means the update
            // succeeded.
            return WcfDataLoader.Instance.SaveEpcEnquiryHisInfo(vin, oeNum, partName, supplierNum, price4S,vehicleInfo);
        }

        #endregion

        #region 库存明细查询

        /// <summary>获取配件库存
        /// </summary>
        /// <param name="partId"></param>
        /// <returns></returns>
        public static List<ErpStockDetailModel> GetEpcStockList(string partId)
        {
            // The event is published before the query, so subscribers are notified even when the
            // query returns nothing or throws.
            EpcStockEvents.Instance.Publish(partId);
            var stockModel = BaseWcfDataLoader.Instance.ErpQueryPartStockDetail(partId);
            // The stocks list is returned only when it has at least one entry; a null model, null
            // list or empty list all give null, not an empty list.
            if (stockModel != null && stockModel.stocks != null && stockModel.stocks.Count > 0)
                return stockModel.stocks;

            return null;
        }

        /// <summary>
        /// 获取供应商份数
        /// </summary>
        /// <param name="partId"></param>
        public static List<QuerySupplerPart_Model> GetSupplierPartList(string partId)
        {
            // Uses BaseWcfDataLoader rather than WcfDataLoader and returns its list unchanged.
            return BaseWcfDataLoader.Instance.QuerySuppilerPartList(partId);
        }

        #endregion

        #region 车辆信息查询

        /// <summary>
        /// 根据VIN码取得主组列表
        /// </summary>
        /// <param name="vinCode">vin码</param>
        /// <param name="svFlg">服务区分：0主制造商、1大众、2路虎、4韩亚</param>
        /// <returns>主组列表</returns>
        public static HyundaiGroupModel[] QueryMainGP(string vinCode, int svFlg)
        {
            // svFlg picks one of the service kinds listed in the summary and is forwarded
            // unchanged; this method does no mapping of its own.
            return WcfDataLoader.Instance.QueryMainGP(vinCode, svFlg);
        }

        /// <summary>
        /// 根据VIN码取得子组列表
        /// </summary>
        /// <param name="vinCode">vin码</param>
        /// <param name="gpId">主组号</param>
        /// <param name="svFlg">服务区分：0主制造商、1大众、2路虎、4韩亚</param>
        /// <returns>子组列表</returns>
        public static HyundaiImageModel[] QueryImageGP(string vinCode, string gpId, int svFlg)
        {
            // gpId is forwarded as text together with the VIN and svFlg.
            return WcfDataLoader.Instance.QueryImageGP(vinCode, gpId, svFlg);
        }

        /// <summary>
        /// 根据VIN码取得子组详细列表
        /// </summary>
        /// <param name="vinCode">vin码</param>
        /// <param name="gpId">主组号</param>
        /// <param name="imageId">子组号</param>
        /// <param name="pageId">页码</param>
        /// <param name="svFlg">服务区分：0主制造商、1大众、2路虎、4韩亚</param>
        /// <returns>子组详细列表</returns>
        public static HyundaiPartGroupModel[] QueryPartGP(string vinCode, string gpId, string imageId, string pageId, int svFlg)
        {
            // Adds imageId and pageId to the QueryImageGP arguments; all values go to the loader
            // unchanged.
            return WcfDataLoader.Instance.QueryPartGP(vinCode, gpId, imageId, pageId, svFlg);
        }

        /// <summary>
        /// 根据VIN码取得配件明细列表
        /// </summary>
        /// <param name="vinCode">vin码</param>
        /// <param name="gpId">主组号</param>
        /// <param name="imageId">子组号</param>
        /// <param name="pageId">页码</param>
        /// <param name="partImgCode">配件下标(韩国数据取值：Int32.MaxValue，丰田数据取值：大于0的值)</param>
        /// <param name="svFlg">服务区分：0主制造商、1大众、2路虎、4韩亚</param>
        /// <returns>配件明细列表</returns>
        public static HyundaiPartModel[] QueryPart(string vinCode, string gpId, string imageId, string pageId, string partImgCode, int svFlg)
        {
            // partImgCode stays a string here, even though the summary describes numeric values;
            // it is forwarded as given.
            return WcfDataLoader.Instance.QueryPart(vinCode, gpId, imageId, pageId, partImgCode, svFlg);
        }

        /// <summary>
        /// 取得子组图片文件
        /// </summary>
        /// <param name="vinCode">vin码</param>
        /// <param name="imageUri">图像名</param>
        /// <param name="svFlg">服务区分：0主制造商、1大众、2路虎、4韩亚</param>
        /// <returns>子组图片文件</returns>
        public static byte[] QueryImageFile(string vinCode, string imageUri, int svFlg)
        {
            // Returns the image bytes exactly as the loader supplies them.
            return WcfDataLoader.Instance.QueryImageFile(vinCode, imageUri, svFlg);
        }

        #endregion

        #region 丰田

        /// <summary>
        /// 快速查询(全局查询)
        /// </summary>
        /// <param name="vinCode">vin码</param>
        /// <param name="queryText">查询条件</param>
        /// <param name="svFlg">服务区分：0主制造商、1大众、2路虎、4韩亚</param>
        /// <returns>快速查询(全局查询)</returns>
        public static TextSearchResultModel[] QuickQuery(string vinCode, string queryText, int svFlg)
        {
            // queryText is forwarded as given; no trimming or validation happens here.
            return WcfDataLoader.Instance.QuickQuery(vinCode, queryText, svFlg);
        }

        /// <summary>
        /// 根据缩小的VIN码取得主组列表
        /// </summary>
        /// <param name="vinCode">vin码</param>
        /// <param name="svFlg">服务区分：0主制造商、1大众、2路虎、4韩亚</param>
        /// <returns>主组列表</returns>
        public static ListVinCodeResultModel[] ShortVinQuery(string vinCode, string queryText, int svFlg)
        {
            // Takes a VIN and queryText, while ShortVinQuery1 takes facNum in the first position.
            return WcfDataLoader.Instance.ShortVinQuery(vinCode, queryText, svFlg);
        }

        /// <summary>
        /// 根据缩小的VIN码取得主组列表(捷径查询)
        /// </summary>
        /// <param name="facNum">橱窗代码</param>
        /// <param name="svFlg">服务区分：0主制造商、1大众、2路虎、4韩亚</param>
        /// <returns>主组列表</returns>
        public static ShortVinModel[] ShortVinQuery1(string facNum, string queryText, int svFlg)
        {
            // facNum replaces the VIN as the first argument; queryText and svFlg are forwarded as
            // in ShortVinQuery.
            return WcfDataLoader.Instance.ShortVinQuery1(facNum, queryText, svFlg);
        }

        #endregion

        #region 获取常用件数据

        /// <summary>获取APC常用件数据
        /// </summary>
        /// <param name="sysId"></param>
        /// <returns></returns>
        public static DALDARAPartGroupFilterExtend[] GetDaldaraPartGroupFilterList(string sysId)
        {
            // Reads from BaseWcfDataLoader keyed by sysId, with the array returned as is.
            return BaseWcfDataLoader.Instance.GetDaldaraPartGroupFilterList(sysId);
        }

        #endregion

        #region 橱窗映射

        /// <summary>取得橱窗映射配置
        /// </summary>
        /// <param name="facNum"></param>
        /// <returns></returns>
        public static DALDARAFacMapModel[] GetFacMapList(string facNum)
        {
            // facNum is passed directly rather than inside a para string.
            return WcfDataLoader.Instance.GetFacMapList(facNum);
        }

        #endregion

        #region 切换接口

        #region 取得实物图片

        /// <summary>
        /// 获取实物图片
        /// </summary>
        /// <param name="manufacturerId">制造商代码</param>
        /// <param name="partNum">件ID</param>
        /// <returns></returns>
        public static string GetQCJAPCRealImage(string manufacturerId, string partNum)
        {
            string retResult = "";
            // fac_number is filled from manufacturerId, not from a separate facNum. This method
            // passes a bare para string rather than a condition object.
            string para = string.Format("\"part_number\":\"{0}\" , \"fac_number\":\"{1}\"", partNum, manufacturerId);
            
            // retResult is passed as an empty string; the caller gets whatever the loader returns.
            return WcfDataLoader.Instance.GetQCJAPCRealImage(manufacturerId, para, retResult);
        }

        #endregion

        #region 关闭

        /// <summary>
        /// 关闭
        /// </summary>
        public static void CloseEpc(string clientGuid)
        {
            // The second argument is always false from this method.
            WcfDataLoader.Instance.CloseEpc(clientGuid,false);
        }

        #endregion

        #region APC制造商信息(获取Apc制造商信息集合)

        /// <summary>获取Apc制造商信息集合
        /// </summary>
        /// <returns>Apc制造商信息集合</returns>
        public static BaseManufacturerExtend[] GetDALDARAManufacturerList()
        {
            // Takes no arguments and returns the loader's array as is.
            return WcfDataLoader.Instance.GetDALDARAManufacturerList();
        }

        #endregion

        #region 查询用户类别

        /// <summary>查询用户类别
        /// </summary>
        /// <returns>用户类别</returns>
        public static ReturnStateModel AllianceUseIsShopAdmin()
        {
            // Returns the loader's ReturnStateModel unchanged; this method does not inspect its
            // status.
            return WcfDataLoader.Instance.AllianceUseIsShopAdmin();
        }

        #endregion

        #region 运算扣除车豆

        /// <summary>运算扣除车豆
        /// </summary>
        /// <param name="RuleId">车豆规则ID</param>
        /// <param name="manufacture_id">制造商ID</param>
        /// <param name="vinCode">vin码</param>
        /// <returns>状态码及扣除结果</returns>
        public static UserOperateResult OperateCarBeansUseAmount(string RuleId, string manufacture_id, string vinCode)
        {
            // RuleId, manufacture_id and vinCode are forwarded in that order, with no checks here.
            return WcfDataLoader.Instance.OperateCarBeansUseAmount(RuleId, manufacture_id, vinCode);
        }

        #endregion

        #region 合作商家车辆验证(输入VIN码不满17位)

        /// <summary>合作商家车辆验证(输入VIN码不满17位)
        /// </summary>
        /// <param name="vincode">vin码</param>
        /// <param name="manufactureId">制造商ID</param>
        /// <returns>车辆验证结果</returns>
        public static ResultContentModel VinlockCarPC(string vincode, string manufactureId)
        {
            // The VIN may be shorter than 17 characters, per the summary; no length check is made
            // here.
            return WcfDataLoader.Instance.VinlockCarPC(vincode, manufactureId);
        }

        #endregion

        #region 设备接入和访问控制

        /// <summary>设备接入和访问控制
        /// </summary>
        /// <param name="clientGuid">客户端GUID</param>
        /// <param name="authCode">授权码</param>
        /// <param name="horAuthCode">通用授权码，如果没有通用授权码或记录已存在，此参数可为空白</param>
        /// <returns>设备接入和访问控制的状态</returns>
        public static ServerStutas CheckServerStatus(string clientGuid, string authCode, string horAuthCode, bool isLockVin)
        {
            // All four values are forwarded unchanged; per the summary, horAuthCode may be blank.
            return WcfDataLoader.Instance.CheckServerStatus(clientGuid, authCode, horAuthCode, isLockVin);
        }

        #endregion

        #region 配件销售报价单(添加配件销售报价单信息)

        /// <summary>添加配件销售报价单信息
        /// </summary> 
        /// <returns>影响行数</returns>
        public static int AddPartsSaleQuotation(PartsSaleQuotation model)
        {
            // The model goes to the loader unchanged, and the count it returns is handed back.
            return WcfDataLoader.Instance.AddPartsSaleQuotation(model);
        }

        #endregion

        #region 配件销售报价单(获取配件销售报价单集合)

        /// <summary>获取配件销售报价单集合
        /// </summary>
        /// <returns>配件销售报价单集合</returns>
        public static PartsSaleQuotationExtend[] GetPartsSaleQuotationList(string chainId)
        {
            // chainId is forwarded directly, and the array comes back unchanged.
            return WcfDataLoader.Instance.GetPartsSaleQuotationList(chainId);
        }

        #endregion

        #region 配件销售报价单(删除配件销售报价单)

        /// <summary>
        /// 删除配件销售报价单
        /// </summary>
        /// <param name="id">报价单Id</param>
        /// <returns>影响行数</returns>
        public static int DeletePartsSaleQuotation(int id)
        {
            // The id is forwarded directly, and the loader's affected-row count is returned.
            return WcfDataLoader.Instance.DeletePartsSaleQuotation(id);
        }

        #endregion

        #region 获取服务器配置信息

        /// <summary>获取服务器配置信息
        /// </summary> 
        /// <returns>服务器配置信息</returns>
        public static ServerModel GetServerInfo(string ServerCode)
        {
            // ServerCode is forwarded as given, and the loader's ServerModel is returned.
            return WcfDataLoader.Instance.GetServerInfo(ServerCode);
        }

        #endregion

        #endregion

        #region 通用件

        /// <summary>根据制造商代码获得通用件
        /// </summary>
        /// <param name="manufacturerId">制造商代码</param>
        /// <returns></returns>
        public static List<DALDARAUnionPartModel> GetDALDARAUnionPartModelList(string manufacturerId)
        {
            // Returns the loader's list directly; unlike the list methods at the top of the class,
            // there is no empty-list substitution.
            return WcfDataLoader.Instance.GetDALDARAUnionPartModelList(manufacturerId);
        }
        #endregion

        #region 按VIN码配置显示车辆基本信息

        /// <summary>获得APC品牌信息列表
        /// </summary>
        /// <param name="manufacturerId">制造商代码</param>
        /// <param name="condition"></param>
        /// <returns></returns>
        public static List<DALDARABaseInfoForVinModel> GetDALDARABaseInfoForVinList(string manufacturerId, BaseInfoForVinCondition condition)
        {
            var queryCondition = new DALDARACusCondition();
            queryCondition.version = ""; //版本号
            // Twelve keys are sent, all taken from the condition without coalescing; a null member
            // prints as empty text. fac_number comes from the condition, while manufacturerId is a
            // separate loader argument.
            queryCondition.para = string.Format("\"vincode\":\"{0}\" , \"fac_type\":\"{1}\" , \"fac_number\":\"{2}\" , \"series_number\":\"{3}\" , \"models\":\"{4}\" , \"modelyear\":\"{5}\" , \"partgroupID\":\"{6}\" , \"grp_id\":\"{7}\" , \"brand_number\":\"{8}\" , \"horflag\":\"{9}\" , \"sys_id\":\"{10}\" , \"subsys_id\":\"{11}\""
                , condition.vincode,
                condition.fac_type,
                condition.fac_number,
                condition.series_number,
                condition.models,
                condition.modelyear,
                condition.partgroupID,
                condition.grp_id,
                condition.brand_number,
                condition.horflag,
                condition.sys_id,
                condition.subsys_id);
            return WcfDataLoader.Instance.GetDALDARABaseInfoForVinList(manufacturerId, queryCondition);
        }
        #endregion

        #region 主制造商配件页跳转详情

        /// <summary>主制造商配件页跳转详情
        /// </summary>
        /// <param name="manufacturerId">制造商代码</param>
        /// <param name="facNum">橱窗编码</param>
        /// <param name="seriesNum">车系编码</param>
        /// <param name="detailId">配件ID</param>
        /// <param name="partNum">配件代码</param>
        /// <param name="rowNum">配件行号</param>
        /// <param name="vinCode">VIN码</param>
        /// <returns></returns>
        public static List<DALDARAJumpDetailModel> GetDALDARAJumpDetailModels(string manufacturerId, string facNum, string seriesNum, long detailId, string partNum, string rowNum, string vinCode)
        {
            // This uses CusCondition rather than DALDARACusCondition. detailId is a long and is
            // written as quoted digits.
            var queryCondition = new CusCondition();
            queryCondition.version = ""; //版本号
            queryCondition.para = string.Format("\"fac_number\":\"{0}\" , \"series_number\":\"{1}\" , \"detailid\":\"{2}\" , \"part_number\":\"{3}\" , \"row_number\":\"{4}\" , \"vincode\":\"{5}\""
                , facNum
                , seriesNum
                , detailId
                , partNum
                , rowNum
                , vinCode);
            // The condition is a CusCondition, so this call uses a different loader overload from
            // the DALDARACusCondition queries.
            return WcfDataLoader.Instance.GetDALDARAJumpDetailModels(manufacturerId, queryCondition);
        }
        #endregion

        #region 获取件组表(通过sys_id,subsys_id获得件组列表)

        /// <summary>通过sys_id,subsys_id获得件组列表
        /// </summary>
        /// <param name="sysId">系统ID</param>
        /// <param name="subSysId">子系统ID</param>
        /// <returns>件组列表</returns>
        public static HorPartGroupExtend[] GetPartGroupList(long sysId, string subSysId)
        {
            var queryCondition = new CusCondition();
            // Like the other CusCondition queries after it, this one sends
            // EpcGlobal.Instance.Version, whereas GetDALDARAJumpDetailModels sends an empty
            // version.
            queryCondition.version = EpcGlobal.Instance.Version; //版本号
            // Both ids are quoted: sysId 12 and subSysId "A" give "sysid":"12" , "subsysid":"A".
            queryCondition.para = string.Format("\"sysid\":\"{0}\" , \"subsysid\":\"{1}\"", sysId, subSysId);
            // No manufacturer id is passed; the loader gets only the condition.
            return WcfDataLoader.Instance.GetPartGroupList(queryCondition);
        }

        #endregion

        #region 获取原厂件主机厂号(通过配件号,制造商代码获得原厂件主机厂号)

        /// <summary>通过配件号,制造商代码获得原厂件主机厂号
        /// </summary>
        /// <param name="facNum">橱窗代码</param>
        /// <param name="partNum">配件代码</param>
        /// <param name="facType">制造商类型</param>
        /// <param name="brandNum">品牌编码</param>
        /// <returns>原厂件主机厂号列表</returns>
        public static HorOriCarExtendModel[] GetOriCarExtendModelList(string facNum, string partNum, string facType, string brandNum)
        {
            var queryCondition = new CusCondition();
            queryCondition.version = EpcGlobal.Instance.Version; //版本号
            // horflag is fixed at 1 and written as quoted digits, after the four caller values.
            queryCondition.para = string.Format("\"fac_number\":\"{0}\" , \"part_number\":\"{1}\" , \"fac_type\":\"{2}\" , \"brand_number\":\"{3}\" , \"horflag\":\"{4}\"", facNum, partNum, facType, brandNum, 1);
            // The manufacturer argument is the fixed text 80000001 regardless of facNum.
            // GetOriRepPartList, GetBrandRepPartList, GetOri4SPriceList, GetBrand4SPriceList and
            // GetPartKitList use the same literal.
            return WcfDataLoader.Instance.GetOriCarExtendModelList("80000001", queryCondition);
        }

        #endregion

        #region 通过OE件号和服务商获取原厂件列表

        /// <summary>
        /// 通过OE件号和服务商获取原厂件列表
        /// </summary>
        /// <param name="facNum">橱窗代码</param>
        /// <param name="partNum">配件代码</param>
        /// <param name="facType">制造商类型</param>
        /// <param name="brandNum">品牌编码</param>
        /// <returns></returns>
        public static HorOriReplaceModel[] GetOriRepPartList(string facNum, string partNum, string facType, string brandNum)
        {
            var queryCondition = new CusCondition();
            queryCondition.version = EpcGlobal.Instance.Version; //版本号
            // output is 1 here and 2 in GetBrandRepPartList. For the same arguments, the two para
            // strings differ only in that value, and the calls differ only in the loader method.
            queryCondition.para = string.Format("\"fac_number\":\"{0}\" , \"part_number\":\"{1}\" , \"fac_type\":\"{2}\" , \"brand_number\":\"{3}\" , \"output\":\"{4}\" , \"horflag\":\"{5}\""
                , facNum
                , partNum
                , facType
                , brandNum
                , 1
                , 1);
            return WcfDataLoader.Instance.GetOriRepPartList("80000001", queryCondition);
        }

        #endregion

        #region 通过OE件号和服务商获取互换件列表

        /// <summary>
        /// 通过OE件号和服务商获取互换件列表
        /// </summary>
        /// <param name="facNum">橱窗代码</param>
        /// <param name="partNum">配件代码</param>
        /// <param name="facType">制造商类型</param>
        /// <param name="brandNum">品牌编码</param>
        /// <returns></returns>
        public static HorBrandReplaceModel[] GetBrandRepPartList(string facNum, string partNum, string facType, string brandNum)
        {
            var queryCondition = new CusCondition();
            queryCondition.version = EpcGlobal.Instance.Version; //版本号
            // Same layout as GetOriRepPartList, with output 2 instead of 1 and horflag 1.
            queryCondition.para = string.Format("\"fac_number\":\"{0}\" , \"part_number\":\"{1}\" , \"fac_type\":\"{2}\" , \"brand_number\":\"{3}\" , \"output\":\"{4}\" , \"horflag\":\"{5}\""
                , facNum
                , partNum
                , facType
                , brandNum
                , 2
                , 1);
            return WcfDataLoader.Instance.GetBrandRepPartList("80000001", queryCondition);
        }

        #endregion

        #region 通过OE件号和维修站获取原厂件价格
        /// <summary>
        /// 通过OE件号和服务商获取原厂件价格列表
        /// </summary>
        /// <param name="facNum">橱窗编码</param>
        /// <param name="partNum">配件代码</param>
        /// <param name="facType">制造商类型</param>
        /// <param name="brandNum">品牌编码</param>
        /// <returns></returns>
        public static HorOriPriceFor4SSvModel[] GetOri4SPriceList(string facNum, string partNum, string facType, string brandNum)
        {
            var queryCondition = new CusCondition();
            queryCondition.version = EpcGlobal.Instance.Version; //版本号
            // Same para as GetOriRepPartList for the same arguments, with output 1 and horflag 1;
            // GetBrand4SPriceList differs only by output 2.
            queryCondition.para = string.Format("\"fac_number\":\"{0}\" , \"part_number\":\"{1}\" , \"fac_type\":\"{2}\" , \"brand_number\":\"{3}\" , \"output\":\"{4}\" , \"horflag\":\"{5}\""
                , facNum
                , partNum
                , facType
                , brandNum
                , 1
                , 1);
            return WcfDataLoader.Instance.GetOri4SPriceList("80000001", queryCondition);
        }
        #endregion

        #region 通过OE件号和维修站获取互换件价格

        /// <summary>
        /// 通过OE件号和服务商获取互换件价格列表
        /// </summary>
        /// <param name="facNum">橱窗编码</param>
        /// <param name="partNum">配件代码</param>
        /// <param name="facType">制造商类型</param>
        /// <param name="brandNum">品牌编码</param>
        /// <returns></returns>
        public static HorBrandPriceFor4SSvModel[] GetBrand4SPriceList(string facNum, string partNum, string facType, string brandNum)
        {
            var queryCondition = new CusCondition();
            queryCondition.version = EpcGlobal.Instance.Version; //版本号
            // output 2 matches GetBrandRepPartList; only the loader method differs.
            queryCondition.para = string.Format("\"fac_number\":\"{0}\" , \"part_number\":\"{1}\" , \"fac_type\":\"{2}\" , \"brand_number\":\"{3}\" , \"output\":\"{4}\" , \"horflag\":\"{5}\""
                , facNum
                , partNum
                , facType
                , brandNum
                , 2
                , 1);
            return WcfDataLoader.Instance.GetBrand4SPriceList("80000001", queryCondition);
        }

        #endregion

        #region 依配件号取得关联件列表(通过配件编号获得关联件信息列表)

        /// <summary>通过配件编号获得关联件信息列表
        /// </summary>
        /// <param name="facNum">制造商代码</param>
        /// <param name="partNum">件ID</param>
        /// <param name="facType">制造商类型</param>
        /// <param name="brandNum">品牌编码</param>
        /// <returns>关联件详细信息列表</returns>
        public static HorPartKitModel[] GetPartKitList(string facNum, string partNum, string facType, string brandNum)
        {
            var queryCondition = new CusCondition();
            queryCondition.version = EpcGlobal.Instance.Version; //版本号
            // Same five keys as GetOriCarExtendModelList, with horflag 1.
            queryCondition.para = string.Format("\"fac_number\":\"{0}\" , \"part_number\":\"{1}\" , \"fac_type\":\"{2}\" , \"brand_number\":\"{3}\" , \"horflag\":\"{4}\"",
                facNum, partNum, facType, brandNum, 1);
            return WcfDataLoader.Instance.GetPartKitList("80000001", queryCondition);
        }

        #endregion

        #region 取得实物图片信息(通过OE件号取正配件真实图片信息)

        /// <summary>通过配件号取正配件实物图片信息
        /// </summary>
        /// <param name="authId">权限编码(为了验证授权)</param>
        /// <param name="facNum">制造商代码</param>
        /// <param name="partNum">配件代码</param>
        /// <param name="facType">制造商类型</param>
        /// <param name="brandNum">品牌编码</param>
        /// <returns>返回实物图片信息</returns>
        public static HorRealImageExtendModel[] GetHorRealImage(string authId, string facNum, string partNum, string facType, string brandNum)
        {
            var queryCondition = new CusCondition();
            queryCondition.version = EpcGlobal.Instance.Version; //版本号
            queryCondition.para = string.Format("\"fac_number\":\"{0}\" , \"part_number\":\"{1}\" , \"fac_type\":\"{2}\" , \"brand_number\":\"{3}\" , \"horflag\":\"{4}\"", facNum, partNum, facType, brandNum, 1);
            // The first loader argument is authId, not a manufacturer id or the fixed code used by
            // the neighbouring queries.
            return WcfDataLoader.Instance.GetHorRealImage(authId, queryCondition);
        }

        #endregion

        #region 取动作描述码(获取动作描述码List)

        /// <summary>取动作描述码List
        /// </summary>
        /// <param name="facNum"></param>
        /// <param name="seriesNum"></param>
        /// <param name="mainNum"></param>
        /// <param name="subNum"></param>
        /// <param name="imgNum"></param>
        /// <param name="pageNum"></param>
        /// <param name="partNum"></param>
        /// <returns></returns>
        public static List<DALDARAPartDescModel> GetDALDARAPartDescModelList(string manufacturerId, string facNum, string seriesNum, string mainNum, string subNum, string imgNum, string pageNum, string partNum)
        {
            var queryCondition = new DALDARACusCondition();
            queryCondition.version = ""; //版本号
            // Seven keys, all written as given. page_number is a string here, while the name
            // description queries below take an int.
            queryCondition.para = string.Format("\"fac_number\":\"{0}\" , \"series_number\":\"{1}\" , \"main_number\":\"{2}\" , \"sub_number\":\"{3}\" , \"image_number\":\"{4}\" , \"page_number\":\"{5}\" , \"part_number\":\"{6}\"", facNum, seriesNum, mainNum, subNum, imgNum, pageNum, partNum);
            return WcfDataLoader.Instance.GetDALDARAPartDescModelList(manufacturerId, queryCondition);
        }
        #endregion

        #region 名称列表查询

        /// <summary>
        /// 获取产品描述列表
        /// </summary>
        /// <param name="manufacturerId">制造商代码</param>
        /// <param name="name">配件名</param>
        /// <param name="pagenum">页索引</param>
        /// <returns></returns>
        public static DALDARANameDescPrModel[] GetDALDARANameDescPrList(string manufacturerId, string name, int pagenum)
        {
            var queryCondition = new DALDARACusCondition();
            queryCondition.version = ""; //版本号
            // name_type is formatted from the char '1', which prints as the single character 1.
            // The three name description methods differ only in this value and the loader method.
            // pagenum 3 becomes "page_number":"3", and fac_number is manufacturerId.
            queryCondition.para = string.Format("\"fac_number\":\"{0}\" , \"name_type\":\"{1}\" , \"name\":\"{2}\" , \"page_number\":\"{3}\"", manufacturerId, '1', name, pagenum);
            return WcfDataLoader.Instance.GetDALDARANameDescPrList(manufacturerId, queryCondition);
        }

        /// <summary>
        /// 获取发动机规格列表
        /// </summary>
        /// <param name="manufacturerId">制造商代码</param>
        /// <param name="name">配件名</param>
        /// <param name="pagenum">页索引</param>
        /// <returns></returns>
        public static DALDARANameDescEngineModel[] GetDALDARANameDescEngineList(string manufacturerId, string name, int pagenum)
        {
            var queryCondition = new DALDARACusCondition();
            queryCondition.version = ""; //版本号
            // name_type '2' selects the engine specification list; the rest of the layout matches
            // GetDALDARANameDescPrList.
            queryCondition.para = string.Format("\"fac_number\":\"{0}\" , \"name_type\":\"{1}\" , \"name\":\"{2}\" , \"page_number\":\"{3}\"", manufacturerId, '2', name, pagenum);
            return WcfDataLoader.Instance.GetDALDARANameDescEngineList(manufacturerId, queryCondition);
        }

        /// <summary>
        /// 获取型式规格列表
        /// </summary>
        /// <param name="manufacturerId">制造商代码</param>
        /// <param name="name">配件名</param>
        /// <param name="pagenum">页索引</param>
        /// <returns></returns>
        public static DALDARANameDescTransModel[] GetDALDARANameDescTransList(string manufacturerId, string name, int pagenum)
        {
            var queryCondition = new DALDARACusCondition();
            queryCondition.version = ""; //版本号
            // name_type '3' picks this list; the rest of the layout matches the two methods above.
            queryCondition.para = string.Format("\"fac_number\":\"{0}\" , \"name_type\":\"{1}\" , \"name\":\"{2}\" , \"page_number\":\"{3}\"", manufacturerId, '3', name, pagenum);
            return WcfDataLoader.Instance.GetDALDARANameDescTransList(manufacturerId, queryCondition);
        }

        #endregion

        #region 配件价格展示(通过配件编码得到配件的价格展示)

        /// <summary>
        /// 通过配件编码得到配件的网站报价
        /// </summary>
        /// <param name="partId">配件编码</param>
        /// <returns>网站报价集合</returns>
        public static PublishBrandTypePriceModel[] GetPublishPriceByOenumber(string partId)
        {
            // Reads from BaseWcfDataLoader and returns its array unchanged.
            return BaseWcfDataLoader.Instance.GetPublishPriceByOenumber(partId);
        }

        #endregion

        /// <summary>
        /// 获取字典表值
        /// </summary>
        /// <param name="groupId"></param>
        /// <returns></returns>
        public static List<EpcDictModel> GetDictList(string groupId)
        {
            // groupId is forwarded as given, and the loader's list is returned directly.
            return BaseWcfDataLoader.Instance.GetDictList(groupId);
        }

        /// <summary>
        /// 库存查询
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public static JQRStockMasterModel JQRQueryStockList(JQRStockQueryParameter condition)
        {
            // The parameter object goes to BaseWcfDataLoader unchanged.
            return BaseWcfDataLoader.Instance.JQRQueryStockList(condition);
        }

        #region 路虎Vin8对应车型

        /// <summary>
        /// 根据vin8查询路虎卡钟车型信息列表
        /// </summary>
        /// <param name="epcCode"></param>
        /// <param name="vinCode"></param>
        /// <returns></returns>
        public static DALDARAVinDescModel[] GetLandRoverVinDescList(string epcCode, string vinCode)
        {
            // The numeric settings are fixed for this method. Each LandRover* method differs
            // mainly in its QueryType, the fields it sets and the type it parses.
            var queryCondition = new LandRoverQueryInfoModel()
            {
                EpcCode = epcCode,
                QueryType = 8,
                VinCode = vinCode,
                FilterType = 0,
                VehicleTypeId = 2,
            };
            // true is passed as the second LandRoverQuery argument by every LandRover* method
            // except CheckLandRoverImage, which passes false.
            var models = WcfDataLoader.Instance.LandRoverQuery(queryCondition, true);
            if (models != null)
            {
                // Content is serialised to text and then parsed into the target array type. The
                // shape of the JSON must match DALDARAVinDescModel, or ConvertTo decides what happens.
                return JsonHelper.ConvertTo<DALDARAVinDescModel[]>(models.Content.ToString());
            }
            // A null reply gives null, not an empty array.
            return null;
        }

        #endregion

        #region 路虎品牌组

        /// <summary>
        /// 获取路虎卡钟车辆信息
        /// </summary>
        /// <param name="epcCode">客户端GUID</param>
        /// <param name="vinCode">VIN码</param>
        /// <returns>品牌显示</returns>
        public static ComponentGroupModel[] GetLandRoverMainGpList(string epcCode, string vinCode)
        {
            // Uses QueryType 2 with FilterType 1. No ComponentId is set, so the model's default
            // value is sent.
            var queryCondition = new LandRoverQueryInfoModel()
            {
                EpcCode = epcCode,
                QueryType = 2,
                VinCode = vinCode,
                FilterType = 1,
                VehicleTypeId = 2,
            };
            var models = WcfDataLoader.Instance.LandRoverQuery(queryCondition, true);
            if (models != null)
            {
                // Content is parsed as in GetLandRoverVinDescList, here into
                // ComponentGroupModel[].
                return JsonHelper.ConvertTo<ComponentGroupModel[]>(models.Content.ToString());
            }
            return null;
        }

        #endregion

        #region 路虎系统组

        /// <summary>
        /// 获取路虎卡钟子组列表
        /// </summary>
        /// <param name="epcCode"></param>
        /// <param name="vinCode"></param>
        /// <param name="componentId"></param>
        /// <returns></returns>
        public static ComponentGroupModel[] GetLandRoverSubGpList(string epcCode, string vinCode, int componentId)
        {
            // Differs from GetLandRoverMainGpList only by QueryType 3 and the caller-supplied
            // ComponentId.
            var queryCondition = new LandRoverQueryInfoModel()
            {
                EpcCode = epcCode,
                QueryType = 3,
                VinCode = vinCode,
                FilterType = 1,
                VehicleTypeId = 2,
                ComponentId = componentId,
            };
            var models = WcfDataLoader.Instance.LandRoverQuery(queryCondition, true);
            if (models != null)
            {
                return JsonHelper.ConvertTo<ComponentGroupModel[]>(models.Content.ToString());
            }
            return null;
        }
        #endregion

        #region 路虎图组列表

        /// <summary>
        /// 车系结构 -  图组列表
        /// </summary>
        /// <param name="epcCode"></param>
        /// <param name="vinCode"></param>
        /// <param name="componentId"></param>
        /// <param name="filterType"></param>
        /// <returns></returns>
        public static ComponentGroupModel[] GetLandRoverImageGpList(string epcCode, string vinCode, int componentId, int filterType)
        {
            // FilterType comes from the caller here rather than being fixed; QueryType is 4.
            var queryCondition = new LandRoverQueryInfoModel()
            {
                EpcCode = epcCode,
                QueryType = 4,
                VinCode = vinCode,
                FilterType = filterType,
                VehicleTypeId = 2,
                ComponentId = componentId,
            };
            var models = WcfDataLoader.Instance.LandRoverQuery(queryCondition, true);
            if (models != null)
            {
                return JsonHelper.ConvertTo<ComponentGroupModel[]>(models.Content.ToString());
            }
            return null;
        }

        #endregion

        #region 路虎配件明细

        /// <summary>
        /// 车系结构 - 配件明细列表
        /// </summary>
        /// <param name="epcCode"></param>
        /// <param name="vinCode"></param>
        /// <param name="parentComponentId"></param>
        /// <param name="componentId"></param>
        /// <param name="filterType"></param>
        /// <param name="page"></param>
        /// <returns></returns>
        public static LandRoverPartDetailModel[] GetLandRoverPartDetails(string epcCode, string vinCode, int parentComponentId, int componentId, int filterType, int page)
        {
            // The only LandRover* query that sets ParentComponentId and Page; both are forwarded
            // unchanged from the caller.
            var queryCondition = new LandRoverQueryInfoModel()
            {
                EpcCode = epcCode,
                QueryType = 5,
                VinCode = vinCode,
                FilterType = filterType,
                VehicleTypeId = 2,
                ComponentId = componentId,
                ParentComponentId = parentComponentId,
                Page = page,
            };
            var models = WcfDataLoader.Instance.LandRoverQuery(queryCondition, true);
            if (models != null)
            {
                return JsonHelper.ConvertTo<LandRoverPartDetailModel[]>(models.Content.ToString());
            }
            return null;
        }

        #endregion

        #region 路虎图片组件数据

        /// <summary>
        /// 车系结构 - 组件数据
        /// </summary>
        /// <param name="epcCode"></param>
        /// <param name="vinCode"></param>
        /// <param name="componentId"></param>
        /// <returns></returns>
        public static LandRoverImagePointModel[] GetLandRoverImagePoints(string epcCode, string vinCode, int componentId)
        {
            // FilterType is not set, so the model default applies; QueryType is 9.
            var queryCondition = new LandRoverQueryInfoModel()
            {
                EpcCode = epcCode,
                QueryType = 9,
                VinCode = vinCode,
                VehicleTypeId = 2,
                ComponentId = componentId,
            };
            var models = WcfDataLoader.Instance.LandRoverQuery(queryCondition, true);
            if (models != null)
            {
                return JsonHelper.ConvertTo<LandRoverImagePointModel[]>(models.Content.ToString());
            }
            return null;
        }

        #endregion

        #region 路虎图组验证

        /// <summary>
        /// 根据组件ID和图组Name查询图组存不存在
        /// </summary>
        /// <param name="epcCode"></param>
        /// <param name="vinCode"></param>
        /// <param name="componentId"></param>
        /// <param name="imageName"></param>
        /// <returns></returns>
        public static LandRoverPartImageModel CheckLandRoverImage(string epcCode, string vinCode, int componentId, string imageName)
        {
            // Unlike the other LandRover* methods, any exception from the query or the parsing is
            // caught and becomes null. A missing image group and a failed call therefore look the
            // same to the caller.
            try
            {
                var queryCondition = new LandRoverQueryInfoModel()
                {
                    EpcCode = epcCode,
                    QueryType = 10,
                    VinCode = vinCode,
                    VehicleTypeId = 2,
                    ComponentId = componentId,
                    ImageName = imageName,
                };
                // false is passed here, where every other LandRover* method passes true.
                var models = WcfDataLoader.Instance.LandRoverQuery(queryCondition, false);
                if (models != null)
                {
                    // Parses a single object rather than an array.
                    return JsonHelper.ConvertTo<LandRoverPartImageModel>(models.Content.ToString());
                }
            }
            catch
            {
            }
            return null;
        }

        #endregion

        #region Vin备注

        /// <summary>
        /// 获取Vin备注
        /// </summary>
        /// <param name="epcCode"></param>
        /// <param name="vinCode"></param>
        /// <returns></returns>
        public static List<VinRemarkModel> GetLandRoverVin8List(string epcCode, string vinCode)
        {
            // Uses QueryType 0 with FilterType 0. GetLandRoverPartQuick can also send QueryType 0,
            // but it adds QueryContent and the caller's FilterType and sets no VehicleTypeId.
            var queryCondition = new LandRoverQueryInfoModel()
            {
                EpcCode = epcCode,
                QueryType = 0,
                VinCode = vinCode,
                FilterType = 0,
                VehicleTypeId = 2,
            };
            var models = WcfDataLoader.Instance.LandRoverQuery(queryCondition, true);
            if (models != null)
            {
                // Parsed into a List rather than an array, so the caller gets a list or null.
                return JsonHelper.ConvertTo<List<VinRemarkModel>>(models.Content.ToString());
            }
            return null;
        }

        #endregion

        #region 路虎零件查询

        /// <summary>
        /// 路虎零件查询
        /// </summary>
        /// <param name="epcCode"></param>
        /// <param name="vinCode"></param>
        /// <param name="filterType">0:全部件;1:现有的</param>
        /// <param name="QueryContent"></param>
        /// <param name="queryType">0:按配件号 1:按名称</param>
        /// <returns></returns>
        public static List<LandRoverSearchComponentModel> GetLandRoverPartQuick(string epcCode, string vinCode, int filterType, string QueryContent, int queryType)
        {
            // QueryType is the caller's queryType, 0 or 1 per the summary, so this method does not
            // fix a query type; VehicleTypeId is left unset.
            var queryCondition = new LandRoverQueryInfoModel()
            {
                EpcCode = epcCode,
                QueryType = queryType,
                VinCode = vinCode,
                FilterType = filterType,
                QueryContent = QueryContent,
            };
            var models = WcfDataLoader.Instance.LandRoverQuery(queryCondition, true);
            if (models != null)
            {
                return JsonHelper.ConvertTo<List<LandRoverSearchComponentModel>>(models.Content.ToString());
            }
            return null;
        }

        #endregion

        #region 路虎配件顶替

        /// <summary>
        /// 根据配件号查询配件顶替信息
        /// </summary>
        /// <param name="epcCode"></param>
        /// <param name="partId"></param>
        /// <returns></returns>
        public static List<LandRoverPartReplaceModel> GetLandRoverPartReplaceList(string epcCode, string partId)
        {
            // Only EpcCode, QueryType 13 and QueryContent are set; no VIN is sent, so the lookup
            // uses the part number alone.
            var queryCondition = new LandRoverQueryInfoModel()
            {
                EpcCode = epcCode,
                QueryType = 13,
                QueryContent = partId,
            };
            var models = WcfDataLoader.Instance.LandRoverQuery(queryCondition, true);
            if (models != null)
            {
                return JsonHelper.ConvertTo<List<LandRoverPartReplaceModel>>(models.Content.ToString());
            }
            return null;
        }

        #endregion

        #region 路虎配件跳转图组

        /// <summary>
        /// 配件明细 - 跳转图
        /// </summary>
        /// <param name="epcCode"></param>
        /// <param name="vinCode"></param>
        /// <param name="componentId">件和图的组件ID</param>
        /// <returns></returns>
        public static ComponentGroupModel GetLandRoverPartToImageModel(string epcCode, string vinCode, int componentId)
        {
            // Uses QueryType 14 with the VIN and ComponentId; FilterType and VehicleTypeId are
            // left unset.
            var queryCondition = new LandRoverQueryInfoModel()
            {
                EpcCode = epcCode,
                QueryType = 14,
                VinCode = vinCode,
                ComponentId = componentId,
            };
            var models = WcfDataLoader.Instance.LandRoverQuery(queryCondition, true);
            if (models != null)
            {
                // Returns one ComponentGroupModel rather than an array, or null when the reply is
                // null.
                return JsonHelper.ConvertTo<ComponentGroupModel>(models.Content.ToString());
            }
            return null;
        }

        #endregion
    }
}
