/*
 * Exposes static helpers that the EPC client calls to get catalogue, advertising, parts and image
 * data from remote services. Every method forwards to a singleton proxy instance; almost all use
 * WcfDataLoader, and the stock query uses BaseWcfDataLoader. Many query methods first build a
 * condition object. Its version usually comes from EpcGlobal.Instance.Version, and its para is a
 * string.Format fragment of quoted "key":"value" pairs without braces. Some list methods copy the
 * proxy array into a List so callers get an empty list instead of null. GetImage also caches the
 * image server address in CommonGlobal.Instance.
 */
using ZalvaVel.SelviRio.WCFProxy;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Epc.Infrastructure.Base;
using ZalvaVel.Epc.Infrastructure.Common;
using ZalvaVel.Epc.Infrastructure.Models;
using ZalvaVel.Epc.Models;
using ZalvaVel.WCFProxy.SelviRio;
using System;
using System.Collections.Generic;
using ZalvaVel.Epc.Models.Models;

namespace ZalvaVel.Epc.Infrastructure.Common
{
    /// <summary>
    /// DataLoader
    /// </summary>
    public class DataLoader
    {
        #region ini&基础数据

        /// <summary>
        /// 品牌一览
        /// </summary>
        /// <returns></returns>
        public static DALDARAAdCusModel[] GetCusBrandList(string manufacturerId)
        {
            // Brands are the top of the cascade that the next four methods walk down: brand,
            // series, main group, sub group, image group. Each level adds one more key to the
            // call.
            return WcfDataLoader.Instance.GetCusBrandList(manufacturerId);
        }

        /// <summary>
        /// 车系一览
        /// </summary>
        /// <returns></returns>
        public static DALDARAAdCusModel[] GetCusSeriesList(string manufacturerId, string brandNum)
        {
            // The result is passed on unchanged, with no null or empty check, like every plain
            // forwarding method here.
            return WcfDataLoader.Instance.GetCusSeriesList(manufacturerId, brandNum);
        }

        /// <summary>
        /// 大组一览
        /// </summary>
        /// <returns></returns>
        public static DALDARAAdCusModel[] GetCusMainList(string manufacturerId, string brandNum, string grpId)
        {
            // grpId is passed along with manufacturerId and brandNum; main groups are listed per
            // group id within a brand.
            return WcfDataLoader.Instance.GetCusMainList(manufacturerId, brandNum, grpId);
        }
        /// <summary>
        /// 小组一览
        /// </summary>
        /// <returns></returns>
        public static DALDARAAdSubGroupModel[] GetCusSubList(string manufacturerId, string brandNum, string grpId, string mainCode)
        {
            // Unlike its sibling levels, this level returns DALDARAAdSubGroupModel items rather
            // than DALDARAAdCusModel.
            return WcfDataLoader.Instance.GetCusSubList(manufacturerId, brandNum, grpId, mainCode);
        }
        /// <summary>
        /// 图组一览
        /// </summary>
        /// <returns></returns>
        public static DALDARAAdCusModel[] GetCusImageList(string manufacturerId, string brandNum, string grpId,
            string mainCode, string subCode)
        {
            // The full key path (manufacturer, brand, group, main code, sub code) has to be
            // supplied to reach the image groups.
            return WcfDataLoader.Instance.GetCusImageList(manufacturerId, brandNum, grpId, mainCode, subCode);
        }

        /// <summary>
        /// 系统参数取得
        /// </summary>
        /// <returns></returns>
        public static BaseParameterModel[] GetParameters()
        {
            // Takes no arguments, so the proxy returns the whole parameter set.
            return WcfDataLoader.Instance.GetParameters();
        }

        #endregion

        #region 广告制作
        #region 广告订单制作

        /// <summary>
        /// 广告模板一览
        /// </summary>
        /// <returns></returns>
        public static AdTempModel[] GetAdTempList()
        {
            // Templates are listed with no filter.
            return WcfDataLoader.Instance.GetAdTempList();
        }

        /// <summary>
        /// 销售单号获取
        /// </summary>
        /// <returns></returns>
        public static AdSaleNoModel[] GetSaleList(int companyCode, string projectCode,
            string areaCode, string manufacturerId)
        {
            // companyCode is the only int key; the other three filters are strings passed in the
            // same order to the proxy.
            return WcfDataLoader.Instance.GetSaleList(companyCode, projectCode, areaCode, manufacturerId);
        }
        /// <summary>
        /// 历史activity sheet 一览
        /// </summary>
        /// <param name="manufacturerId"></param>
        /// <param name="saleNo"></param>
        /// <returns></returns>
        public static DALDARAAdSubGroupModel[] GetHisSaleList(string manufacturerId, string saleNo)
        {
            // Past activity sheets are looked up by manufacturer and sale number and come back as
            // sub-group models.
            return WcfDataLoader.Instance.GetHisSaleList(manufacturerId, saleNo);
        }
        /// <summary>
        /// 创建销售单与付款请求
        /// </summary>
        /// <param name="model"></param>
        /// <param name="details"></param>
        /// <returns></returns>
        public static SaleAndPayIdExtend CreateSaleAndPaySheet(AdSaleHeaderExtend model, AdSaleDetailsExtend[] details)
        {
            // The header and its detail rows go in one call, and the returned SaleAndPayIdExtend
            // carries the ids the service assigns.
            return WcfDataLoader.Instance.CreateSaleAndPaySheet(model, details);
        }
        /// <summary>
        /// 生成新的付款请求号
        /// </summary>
        /// <param name="saleNo"></param>
        /// <returns></returns>
        public static SaleAndPayIdExtend ReCreateSalePayNo(string saleNo)
        {
            // Only the sale number is sent; the proxy returns a fresh SaleAndPayIdExtend for the
            // existing sale.
            return WcfDataLoader.Instance.ReCreateSalePayNo(saleNo);
        }
        /// <summary>
        /// 获取广告付款状态
        /// </summary>
        /// <param name="payId"></param>
        /// <returns></returns>
        public static string GetAdPayState(string payId)
        {
            // The proxy method is named GetPayState; the result is the state as a raw string.
            return WcfDataLoader.Instance.GetPayState(payId);
        }
        #endregion
        #region 广告水单制作

        /// <summary>
        /// 取消广告销售单
        /// </summary>
        /// <param name="saleNo"></param>
        /// <returns></returns>
        internal static SaleAndPayIdExtend CancelAdSaleOrder(string saleNo)
        {
            // Internal, so only this assembly can cancel a sale order; the result has the same
            // SaleAndPayIdExtend shape as creation.
            return WcfDataLoader.Instance.CancelAdSaleOrder(saleNo);
        }
        /// <summary>
        /// 更改广告付款状态
        /// </summary>
        /// <param name="payId"></param>
        /// <returns></returns>
        public static int ChangeAdPayState(string payId, string status, string payedNo)
        {
            // The int result from the proxy is returned unchanged to the caller.
            return WcfDataLoader.Instance.ChangeAdPayState(payId, status, payedNo);
        }
        #endregion


        #region 零件结构图附加属性

        /// <summary>
        /// 附加属性一览
        /// </summary>
        /// <param name="authId">用户登录ID</param>
        /// <param name="facNum">系统区分</param>
        /// <returns></returns>
        public static DALDARAExattrModel[] GetExattrList(string authId, string facNum)
        {
            // This method and GetPartsExattrList use DALDARACusCondition; the others use
            // CusCondition.
            DALDARACusCondition condition = new DALDARACusCondition();
            // Reads the version from EpcGlobal, so the request carries the data version the client
            // currently holds.
            condition.version = EpcGlobal.Instance.Version;
            // For facNum "F1" para becomes "fac_number":"F1", a single pair with no surrounding
            // braces.
            condition.para = string.Format("\"fac_number\":\"{0}\"", facNum);
            // authId goes as the first argument, where most other calls pass manufacturerId.
            return SelviRio.WCFProxy.WcfDataLoader.Instance.GetDALDARAExattrList(authId, condition);
        }

        /// <summary>
        /// 配件附加属性一览
        /// </summary>
        /// <param name="manufacturerId">制造商代码</param>
        /// <param name="detailid">配件ID</param>
        /// <returns></returns>
        public static DALDARAPartsExattrModel[] GetPartsExattrList(string manufacturerId, long detailid)
        {
            DALDARACusCondition condition = new DALDARACusCondition();
            condition.version = EpcGlobal.Instance.Version;
            // As in GetQCJAPCRealImage, manufacturerId is also sent as the fac_number value.
            condition.para = string.Format("\"id\":\"{0}\" , \"fac_number\":\"{1}\"", detailid, manufacturerId);
            // For detailid 42 and manufacturerId "M" para is "id":"42" , "fac_number":"M"; the
            // long id is formatted with its default text form.
            return SelviRio.WCFProxy.WcfDataLoader.Instance.GetDALDARAPartsExattrList(manufacturerId, condition);
        }

        /// <summary>
        /// 查询零件图片定位信息
        /// </summary>
        /// <returns></returns>
        public static HorImagePartModel[] GetImagePartVinList(string manufacturerId, HorPartVinCondition condition)
        {
            // Fifteen condition fields are flattened into one para string, and placeholder numbers
            // 0 to 14 must stay in the same order as the argument list.
            CusCondition daldaraCondition = new CusCondition();
            daldaraCondition.version = EpcGlobal.Instance.Version;
            // Each null field is replaced with "" through ??, so every key is always present; a
            // missing vincode gives "vincode":"".
            daldaraCondition.para = string.Format("\"vincode\":\"{0}\" , \"fac_number\":\"{1}\" , \"series\":\"{2}\" , " +
                "\"myear\":\"{3}\" , \"models\":\"{4}\" , \"subsys\":\"{5}\" , "
            + "\"imageid\":\"{6}\" , \"main\":\"{7}\" , \"sub\":\"{8}\" , \"companycode\":\"{9}\" , "
            + "\"projectcode\":\"{10}\" , \"areacode\":\"{11}\" , \"brandnumber\":\"{12}\" , \"grpid\":\"{13}\" , \"flag\":\"{14}\"",
            condition.pvincode ?? "", condition.pfac ?? "", condition.pseries ?? "", condition.pmyear ?? "",
            condition.pmodels ?? "", condition.psubsys ?? "", condition.pimageid ?? "", condition.pmain ?? "",
            condition.psub ?? "", condition.pcompanycode ?? "", condition.pprojectcode ?? "",
            condition.pareacode ?? "", condition.pbrandnumber ?? "", condition.pgrpid ?? "", condition.pflag ?? "");

            // The proxy receives manufacturerId on its own plus the flattened condition.
            return SelviRio.WCFProxy.WcfDataLoader.Instance.GetHorImagePartVinList(manufacturerId, daldaraCondition);
        }

        /// <summary>
        /// 零件4S价格一览
        /// </summary>
        /// <returns></returns>
        public static List<HorPriceFor4SSvModel> Get4SPriceList(string manufacturerId,
            HorPartNumCondition condition, string facNum)
        {
            // Created before the call so the method never returns null; with no result the caller
            // gets an empty list.
            List<HorPriceFor4SSvModel> list = new List<HorPriceFor4SSvModel>();

            CusCondition daldaraCondition = new CusCondition();
            daldaraCondition.version = EpcGlobal.Instance.Version;
            // Only pnumber is taken from the condition and sent as "id"; fac_number comes from the
            // separate facNum argument.
            daldaraCondition.para = string.Format("\"id\":\"{0}\" , \"fac_number\":\"{1}\"", condition.pnumber ?? "", facNum);

            HorPriceFor4SSvModel[] daldaraArr = SelviRio.WCFProxy.WcfDataLoader.Instance.GetHor4SPriceList(manufacturerId, daldaraCondition);
            // Copies the items only when the array is non-null and non-empty; otherwise the empty
            // list from above is returned.
            if (daldaraArr != null && daldaraArr.Length > 0)
            {
                list.AddRange(daldaraArr);
            }
            return list;
        }

        /// <summary>
        /// 零件BRAND价格一览
        /// </summary>
        /// <returns></returns>
        public static List<HorBrandPriceSvModel> GetBrandPriceList(string manufacturerId, HorPartNumCondition condition)
        {
            // Same empty-list pattern as Get4SPriceList.
            List<HorBrandPriceSvModel> list = new List<HorBrandPriceSvModel>();

            CusCondition daldaraCondition = new CusCondition();
            daldaraCondition.version = EpcGlobal.Instance.Version;
            // Only the part number is sent, under the key "number"; no fac_number pair is added,
            // so the manufacturer goes only as the call argument.
            daldaraCondition.para = string.Format("\"number\":\"{0}\"", condition.pnumber ?? "");

            HorBrandPriceSvModel[] daldaraArr = SelviRio.WCFProxy.WcfDataLoader.Instance.GetHorBrandPriceList(manufacturerId, daldaraCondition);
            if (daldaraArr != null && daldaraArr.Length > 0)
            {
                list.AddRange(daldaraArr);
            }
            return list;
        }

        /// <summary>
        /// 零件替代一览
        /// </summary>
        /// <returns></returns>
        public static List<HorReplacePartSvModel> GetReplaceList(string manufacturerId, HorPartNumCondition condition, string facNum)
        {
            List<HorReplacePartSvModel> list = new List<HorReplacePartSvModel>();

            CusCondition daldaraCondition = new CusCondition();
            daldaraCondition.version = EpcGlobal.Instance.Version;
            // Uses the key "number" like the brand price query, but adds fac_number like the 4S
            // price query.
            daldaraCondition.para = string.Format("\"number\":\"{0}\" , \"fac_number\":\"{1}\"", condition.pnumber ?? "", facNum);

            // Null or empty results leave the list empty, as in the two price methods above.
            HorReplacePartSvModel[] daldaraArr = SelviRio.WCFProxy.WcfDataLoader.Instance.GetHorReplaceList(manufacturerId, daldaraCondition);
            if (daldaraArr != null && daldaraArr.Length > 0)
            {
                list.AddRange(daldaraArr);
            }
            return list;
        }
        /// <summary>
        /// 来源车型一览
        /// </summary>
        /// <param name="facNum"></param>
        /// <param name="partId"></param>
        /// <returns></returns>
        public static HorOriCarModel[] GetHorOriCarModelList(string manufacturerId, string facNum, string partId)
        {
            CusCondition daldaraCondition = new CusCondition();
            daldaraCondition.version = EpcGlobal.Instance.Version;
            // Uses the short keys "fac" and "num"; facNum "F1" and partId "P9" give "fac":"F1" ,
            // "num":"P9".
            daldaraCondition.para = string.Format("\"fac\":\"{0}\" , \"num\":\"{1}\"", facNum, partId);

            return SelviRio.WCFProxy.WcfDataLoader.Instance.GetHorOriCarModelList(manufacturerId, daldaraCondition);
        }



        /// <summary>
        /// 获取库存
        /// </summary>
        /// <param name="partId"></param>
        /// <returns></returns>
        public static List<ErpStockDetailModel> GetEpcStockList(string partId)
        {
            // Uses BaseWcfDataLoader instead of WcfDataLoader and passes no condition object, only
            // the part id.
            ErpStockModel model = BaseWcfDataLoader.Instance.ErpQueryPartStockDetail(partId);
            // Checks each level in turn: a null model, a null stocks list or zero entries all lead
            // to null.
            if (model != null && model.stocks != null && model.stocks.Count > 0)
            {
                return model.stocks;
            }
            // Unlike the list methods above, this one returns null, not an empty list, when there
            // is no stock, so callers must check for null.
            return null;
        }

        #endregion

        #region 零件结构图
        /// <summary>
        /// 根据结构图片ID查询零件结构图
        /// </summary>
        /// <param name="authId">用户ID</param>
        /// <param name="condition">查询条件</param>
        /// <returns></returns>
        public static HorStructImageModel[] GetStructImageFromPartId(string authId,
            HorStructImageCondition condition)
        {
            CusCondition daldaraCondition = new CusCondition();
            daldaraCondition.version = EpcGlobal.Instance.Version;
            // The fields are not coalesced; string.Format renders a null argument as empty text,
            // so a null grp_id still yields "grp_id":"".
            daldaraCondition.para = string.Format(
                  "\"vincode\":\"{0}\" , \"fac_type\":\"{1}\" , \"fac_number\":\"{2}\" , \"grp_id\":\"{3}\" , \"brand_number\":\"{4}\" , \"series_number\":\"{5}\" , \"models\":\"{6}\" , \"modelyear\":\"{7}\" , \"part_number\":\"{8}\"",
                    condition.vincode, condition.fac_type, condition.fac_number, condition.grp_id,
                    condition.brand_number, condition.series_number, condition.models, condition.modelyear, condition.part_number);

            // authId, not manufacturerId, is the first argument here.
            return SelviRio.WCFProxy.WcfDataLoader.Instance.GetStructImageFromPartId(authId, daldaraCondition);
        }

        #endregion
        #endregion

        #region 头图广告

        /// <summary>
        /// 取得广告信息
        /// </summary>
        /// <param name="manufacturerId"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        public static DALDARAAdModel GetAdvert(string manufacturerId, GlobalAdModel model)
        {
            // model is dereferenced directly, so it must not be null; its five keys go in the
            // order brand, group, main, sub, display code.
            return WcfDataLoader.Instance.GetAdImage(manufacturerId, model.BrandNumber, model.GrpId,
                model.MainNumber, model.SubNumber, model.ImageDispcode);
        }

        /// <summary>
        /// 获取广告图片
        /// </summary>
        /// <returns></returns>
        public static byte[] GetAdvertImage(string path)
        {
            // Returns the raw image bytes for the path, usually one taken from the advert record
            // fetched by GetAdvert.
            return WcfDataLoader.Instance.GetAdImageData(path);
        }

        #endregion

        #region SV数据同步
        /// <summary>
        /// 取得服务器信息
        /// </summary>
        /// <param name="ServerCode"></param>
        /// <returns></returns>
        public static ServerModel GetServerInfo(string ServerCode)
        {
            // The server code is passed through as is.
            return WcfDataLoader.Instance.GetServerInfo(ServerCode);
        }
        #endregion

        #region 图形目录
        /// <summary>
        /// 获取零件图形目录信息
        /// </summary>
        /// <param name="detailId"></param>
        /// <returns></returns>
        public static List<DALDARAJumpDetailModel> GetDALDARAJumpDetailModels(string manufacturerId,
            string facNum, string seriesNum, long detailId, string partNum, string rowNum)
        {
            CusCondition condition = new CusCondition();
            // Unlike the other condition builders, version is set to string.Empty rather than read
            // from EpcGlobal.
            condition.version = string.Empty;
            // The long detailId and the string part and row numbers all appear as quoted strings
            // in the fragment.
            condition.para = string.Format("\"fac_number\":\"{0}\" , \"series_number\":\"{1}\" , \"detailid\":\"{2}\" , \"part_number\":\"{3}\" , \"row_number\":\"{4}\"",
                facNum, seriesNum, detailId, partNum, rowNum);
            return WcfDataLoader.Instance.GetDALDARAJumpDetailModels(manufacturerId, condition);
        }

        /// <summary>
        /// 取得名称解释
        /// </summary>
        /// <returns></returns>
        public static HorNameExplainModel[] GetHorNameExplainList(string manufacturerId,
            long detailid, string facNum, string vinCode)
        {
            CusCondition condition = new CusCondition();
            condition.version = EpcGlobal.Instance.Version;
            // vinCode is formatted as is; a null value turns into "vincode":"".
            condition.para = string.Format("\"detailid\":\"{0}\" , \"fac_number\":\"{1}\" , \"vincode\":\"{2}\""
                , detailid, facNum, vinCode);
            return WcfDataLoader.Instance.GetHorNameExplainList(manufacturerId, condition);
        }

        #endregion

        #region QCJ查询零件实物图
        /// <summary>
        /// 取得零件实物图
        /// </summary>
        /// <param name="manufacturerId"></param>
        /// <param name="partNum"></param>
        /// <returns></returns>
        public static string GetQCJAPCRealImage(string manufacturerId, string partNum)
        {
            // This empty id is passed as the third argument.
            string id = "";
            // Here the condition is a plain string and not a CusCondition, so no version is sent.
            string condition = string.Format("\"part_number\":\"{0}\" , \"fac_number\":\"{1}\""
                , partNum, manufacturerId);
            return WcfDataLoader.Instance.GetQCJAPCRealImage(manufacturerId, condition, id);
        }
        #endregion

        #region HOR零件图片

        /// <summary>
        /// 通过图片ID获取高清图片
        /// </summary>
        /// <returns></returns>
        public static byte[] GetImage(int imgFlg, string facNum, string imgName)
        {
            // The address is fetched only when the cached value is null, empty or whitespace. If
            // the fetch itself returns a blank value, every later call fetches it again.
            if (string.IsNullOrWhiteSpace(CommonGlobal.Instance.HorImageSvAdd))
            {
                // The fetched value is stored in the shared CommonGlobal singleton, so later calls
                // from any caller reuse it.
                CommonGlobal.Instance.HorImageSvAdd
                    = WcfDataLoader.Instance.GetBaseConfigValueById("ID00012");
            }
            // The address has to be resolved before this call because it is passed in as the
            // fourth argument.
            return WcfDataLoader.Instance.GetHorImage(imgFlg, facNum, imgName,
                CommonGlobal.Instance.HorImageSvAdd);
        }

        #endregion

    }



}
