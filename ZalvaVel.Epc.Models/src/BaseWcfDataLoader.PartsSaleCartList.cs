/*
 * Wraps three shopping-cart server calls: querying sale-cart entries, deleting one entry, and
 * listing buy planners. Each method posts a named action with a dictionary payload through the
 * shared BaseHttpUtils singleton. It treats Status "1" with non-null Content as success and
 * converts Content's string form to the result type. A non-"1" status shows the server message
 * through TopMessage, and any exception is logged under the method's name. On every failure path
 * the caller gets null or false rather than an exception.
 */
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Util;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO.Compression;

namespace ZalvaVel.Epc.Models
{
    public partial class BaseWcfDataLoader
    {
        #region 购物车

        /// <summary>
        /// 购物车
        /// </summary>
        /// <param name="chainId"></param>
        /// <param name="flg">是否加载</param>
        /// <param name="clientId"></param>
        /// <param name="partId"></param>
        /// <param name="partName"></param>
        /// <param name="spec"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="day">按下单日期查询</param>
        /// <param name="status">状态</param>
        /// <returns></returns>
        public SalePartCartJsonModel GetPartsSaleCartListByCompress(string chainId, string flg, string clientId, string partId, string partName, string spec, int pageIndex, int pageSize, int day, string status)
        {
            try
            {
                Dictionary<string, object> dicData = new Dictionary<string, object>();
                // The anonymous object takes its property names from the variables, so the payload
                // keys are clientId, partId, partName, spec, flg, pageIndex, day and status,
                // nested under "data".
                var data = new { clientId, partId, partName, spec, flg, pageIndex, day, status };
                dicData.Add("data", data);
                var retModel = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("querysalecart", dicData);
                if (retModel != null && retModel.Status == "1" && retModel.Content != null)
                {
                    return ZalvaVel.Util.JsonHelper.ConvertTo<SalePartCartJsonModel>(retModel.Content.ToString());
                }
                // If retModel is null, no message is shown and the method falls through to return
                // null.
                if (retModel != null && retModel.Status != "1")
                {
                    TopMessage.Error(retModel.Message);
                }
            }
            catch (Exception error)
            {
                Logger.Error("GetPartsSaleCartListByCompress", error);
            }
            return null;
        }

        public bool DeletePartsSaleCart(int id)
        {
            try
            {
                var dicData = new Dictionary<string, object> { { "saleCartId", id } };
                var retModel = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("deletesalecart", dicData);
                if (retModel != null && retModel.Status == "1" && retModel.Content != null)
                {
                    // Convert.ToBoolean on a string accepts only "True" or "False", ignoring case;
                    // any other text throws FormatException, which the catch below logs before
                    // returning false.
                    return Convert.ToBoolean(retModel.Content.ToString());
                }
                if (retModel != null && retModel.Status != "1")
                {
                    TopMessage.Error(retModel.Message);
                }
            }
            catch (Exception error)
            {
                Logger.Error("DeletePartsSaleCart", error);
            }
            return false;
        }

        public List<CartUserModel> GetBuyPlanner()
        {
            try
            {
                // The cast gives the null payload a type, so the call binds to the form that takes
                // a dictionary and sends no parameters.
                var retModel = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("querybuyplanner", (Dictionary<string, object>)null);
                if (retModel != null && retModel.Status == "1" && retModel.Content != null)
                {
                    return ZalvaVel.Util.JsonHelper.ConvertTo<List<CartUserModel>>(retModel.Content.ToString());
                }
                if (retModel != null && retModel.Status != "1")
                {
                    TopMessage.Error(retModel.Message);
                }
            }
            catch (Exception error)
            {
                Logger.Error("GetBuyPlanner", error);
            }
            // Null is also returned when Status is "1" but Content is null, with no message shown.
            return null;
        }
        #endregion
    }
}
