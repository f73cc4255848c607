/*
 * Static facade through which the publish-price module reaches the back end. Every method forwards
 * to the shared BaseWcfDataLoader.Instance and returns its result unchanged, except CheckOrigPart,
 * which builds its own request and turns the reply into a three-way answer. The query methods
 * cover dictionary lists, user lists, publish-part pages with a separate count call, and price
 * rows and OE detail for one publish id. The publish, cancel and delete calls each take a list of
 * ids and report success as a bool. No state is held here, so the methods can be called in any
 * order.
 */
using System.Collections.Generic;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models;

namespace ZalvaVel.PublishPrice.Common
{
    public class DataLoader
    {
        #region   数据字典表

        /// <summary>
        /// 查询状态下拉框数据
        /// </summary>
        /// <returns></returns>
        public static EpcDictModel[] GetStatusList()
        {
            return BaseWcfDataLoader.Instance.GetStatusList();
        }

        #endregion
         
        /// <summary>
        /// 获取所有有效人员信息(以用户号维度)
        /// </summary>
        /// <returns></returns>
        public static List<UserSimpleModel> GetAllUesr()
        {
            return BaseWcfDataLoader.Instance.GetAllUesr();
        }


        /// <summary>
        /// 获取数据字典
        /// </summary>
        /// <returns></returns>
        public static List<EpcDictModel> GetDictList(string groupId)
        {
            return BaseWcfDataLoader.Instance.GetDictList(groupId);
        }


        /// <summary>
        /// 查询发布信息 replaced 211
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public static PublishPartModel[] QueryPublishPart(PublishPartQueryCondition condition)
        {           
            // Pairs with QueryPublishPartCount, which takes the same condition type and returns a
            // PageModel for the totals; pass both the same condition so the rows and the count
            // describe the same result set.
            return BaseWcfDataLoader.Instance.QueryPublishPart(condition);
        }

        /// <summary>
        /// 查询发布信息总记录数 replaced 212
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public static PageModel QueryPublishPartCount(PublishPartQueryCondition condition)
        {            
            return BaseWcfDataLoader.Instance.QueryPublishPartCount(condition);
        }

        /// <summary>
        /// 发布操作  replaced 701
        /// </summary>
        /// <param name="lstId"></param>
        /// <returns></returns>
        public static bool PublishPart(List<long> lstId)
        {            
            // The id list is handed to the service as it is, with no filtering or de-duplication
            // here; the bool is the service's own success flag.
            return BaseWcfDataLoader.Instance.PublishPart(lstId);
        }

        /// <summary>
        /// 取消发布操作 replaced 702
        /// </summary>
        /// <param name="lstId"></param>
        /// <returns></returns>
        public static bool CancelPublishPart(List<long> lstId)
        {            
            return BaseWcfDataLoader.Instance.CancelPublishPart(lstId);
        }

        /// <summary>
        /// 删除发布操作 replaced 703
        /// </summary>
        /// <param name="lstId"></param>
        /// <returns></returns>
        public static bool DeletePublishPart(List<long> lstId)
        {            
            return BaseWcfDataLoader.Instance.DeletePublishPart(lstId);
        }

        /// <summary>
        /// 查询零件报价信息 replaced 213
        /// </summary>
        /// <param name="publishId"></param>
        /// <returns></returns>
        public static PublishPriceModel[] GetPublishPrice(long publishId)
        {            
            return BaseWcfDataLoader.Instance.GetPublishPrice(publishId);
        }

        /// <summary>
        /// 获取发布零件OE信息 278
        /// </summary>
        /// <param name="publishId"></param>
        /// <returns></returns>
        public static OeEpcDetailModel GetPublishOeInfo(long publishId)
        {
            return BaseWcfDataLoader.Instance.GetPublishOeInfo(publishId);
        }

        //275  检查原厂件编码对应原厂件标志
        //origflag=1 原厂件
        //原厂件--可以发布    非原厂件--不允许发布         
        public static bool? CheckOrigPart(string partId)
        {
            //请求数据
            CusCondition condition = new CusCondition();
            // The request parameters are sent as quoted key/value fragments joined by a comma,
            // with partId placed in the part_number slot; no escaping is done here.
            condition.para = string.Format(@"""fac_number"":""{0}"" , ""part_number"":""{1}""", "", partId);
            condition.version = "";

            // A null reply is the only failure signal this method looks at; it catches no
            // exceptions.
            SyncDataOrigPartCheckModel returnModel = BaseWcfDataLoader.Instance.CheckOrigPart(condition);


            // Callers get three outcomes: null when the service returned nothing, true when
            // origflag is exactly "1", and false for any other flag value. For example, "1" gives
            // true, while "0" or a null flag gives false.
            if (returnModel == null)
            {
                //异常,网络请求失败或后台异常
                return null;

            }
            else
            {
                return (returnModel == null) ? false : (returnModel.origflag == "1"); 
            }
        }


        //280 判断OE码是否已经发布接口
        /// <summary>
        /// 获取已发布零件Model 280
        /// </summary>
        /// <param name="oeNum"></param>
        /// <returns></returns>
        public static PublishPartModel GetPublishPartByOENumber(string oeNum)
        {
            // Passes the OE number straight through, and whatever the service returns, null
            // included, reaches the caller unchanged.
            return BaseWcfDataLoader.Instance.GetPublishPartByOENumber(oeNum);
        }
 
    }
}
