/*
 * Three loaders fetch publish-related data by posting one named parameter to a remote action
 * through the shared BaseHttpUtils instance, then turn the reply content, read as JSON text, into
 * model objects. All follow the same path: a status of "1" with content yields the converted
 * result, any other status passes the reply message to TopMessage.Error, and every path that does
 * not convert ends in a null return.
 */
using System;

using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Util;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Common.Log;

namespace ZalvaVel.Epc.Models
{
    public partial class BaseWcfDataLoader
    {
        #region 数据加载方法

        #region PublishPriceModel

        /// <summary>
        /// Returns null rather than throwing, so callers must check for null; a null reply or a "1"
        /// status with null content also gives null, with no message shown.
        /// </summary>
        public PublishPriceModel[] GetPublishPrice(long publishId)
        {
            try
            {
                System.Collections.Generic.Dictionary<string, object> tmpDic =
                    new System.Collections.Generic.Dictionary<string, object>();

                tmpDic.Add("publishId", publishId);

                var tRtn = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getpublishprice", tmpDic);

                // Content is turned into a string and parsed as JSON, so text that does not parse
                // as the target array type throws and is handled by the catch below.
                if (tRtn != null && tRtn.Status == "1" && tRtn.Content != null)
                {
                    return JsonHelper.ConvertTo<PublishPriceModel[]>(tRtn.Content.ToString());
                }
                else if (tRtn != null && tRtn.Status != "1")
                {
                    // This branch needs a non-null reply, so a null reply skips both branches and
                    // reaches the null return silently.
                    TopMessage.Error(tRtn.Message);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the post, the conversion or TopMessage.Error are logged under
                // the method name, and control falls through to the null return.
                Logger.Error("GetPublishPrice", ex);
            }

            return null;
        }

        #endregion

        #region PublishBrandTypePriceModel

        public PublishBrandTypePriceModel[] GetPublishPriceByOenumber(string partId)
        {
            try
            {
                System.Collections.Generic.Dictionary<string, object> tmpDic =
                    new System.Collections.Generic.Dictionary<string, object>();

                // The partId argument is sent under the "oeNumber" key.
                tmpDic.Add("oeNumber", partId);

                var tRtn = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getpublishpricebyoenumber", tmpDic);

                if (tRtn != null && tRtn.Status == "1" && tRtn.Content != null)
                {
                    return JsonHelper.ConvertTo<PublishBrandTypePriceModel[]>(tRtn.Content.ToString());
                }
                else if (tRtn != null && tRtn.Status != "1")
                {
                    TopMessage.Error(tRtn.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetPublishPriceByOenumber", ex);
            }

            return null;
        }
        #endregion

        #region GetPublishOeInfo

        public OeEpcDetailModel GetPublishOeInfo(long publishId)
        {
            try
            {
                System.Collections.Generic.Dictionary<string, object> tmpDic =
                    new System.Collections.Generic.Dictionary<string, object>();

                tmpDic.Add("publishId", publishId);

                var tRtn = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getpublishoeinfo", tmpDic);

                if (tRtn != null && tRtn.Status == "1" && tRtn.Content != null)
                {
                    // Unlike the two price loaders, this converts the content to a single object,
                    // not an array.
                    return JsonHelper.ConvertTo<OeEpcDetailModel>(tRtn.Content.ToString());
                }
                else if (tRtn != null && tRtn.Status != "1")
                {
                    TopMessage.Error(tRtn.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetPublishOeInfo", ex);
            }

            return null;
        }

        #endregion

        #endregion
    }
}
