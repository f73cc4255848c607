/*
 * Sends part-publishing requests to a remote service and turns each reply into a value the caller
 * can use directly. Every method puts its argument into a one-entry dictionary, posts it through
 * the shared BaseHttpUtils instance to its own endpoint, and reads back a ReturnStateModel. A
 * status of "1" with non-null Content counts as success. Any other status shows the server's
 * message through TopMessage.Error. Exceptions are logged and swallowed, so callers get a default
 * value instead.
 */
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Util;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;

namespace ZalvaVel.Epc.Models
{
    public partial class BaseWcfDataLoader
    {
        /// <summary>
        /// Sends the condition under the "model" key. On success it turns Content into a string and
        /// parses that as JSON into a PageModel.
        /// </summary>
        public PageModel QueryPublishPartCount(PublishPartQueryCondition condition)
        {
            try
            {
                Dictionary<string, object> dic = new Dictionary<string, object>();
                dic.Add("model", condition);
                var rs = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("querypublishpart", dic);

                // A reply with status "1" but null Content, or no reply at all, shows no error. It
                // falls through to the zeroed default below.
                if (rs != null && rs.Status == "1"
                    && rs.Content != null)
                {
                    return JsonHelper.ConvertTo<PageModel>(rs.Content.ToString());
                }
                else if (rs != null && rs.Status != "1")
                {
                    TopMessage.Error(rs.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("QueryPublishPartCount", ex);
            }

            // This same zero-count page is returned for a failed status, a missing reply or a
            // caught exception, so callers cannot tell these apart.
            return new PageModel() { PageCount=0, TotalCount=0 };
        }

        /// <summary>
        /// Sends the ids under "publishIds". It returns true only when the status is "1" and
        /// Content is non-null, and never reads the content itself.
        /// </summary>
        public bool PublishPart(List<long> lstId)
        {
            try
            {
                Dictionary<string, object> dic = new Dictionary<string, object>();
                dic.Add("publishIds", lstId);
                var rs = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("publishpart", dic);

                if (rs != null && rs.Status == "1"
                    && rs.Content != null)
                {
                    return true;
                }
                else if (rs != null && rs.Status != "1")
                {
                    TopMessage.Error(rs.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("PublishPart", ex);
            }
            return false;
        }

        /// <summary>
        /// Uses the same request and result rules as PublishPart, but posts to the cancel endpoint.
        /// </summary>
        public bool CancelPublishPart(List<long> lstId)
        {
            try
            {
                Dictionary<string, object> dic = new Dictionary<string, object>();
                dic.Add("publishIds", lstId);
                var rs = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("cancelpublishpart", dic);

                if (rs != null && rs.Status == "1"
                    && rs.Content != null)
                {
                    return true;
                }
                else if (rs != null && rs.Status != "1")
                {
                    TopMessage.Error(rs.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("CancelPublishPart", ex);
            }
            return false;
        }

        /// <summary>
        /// Uses the same request and result rules as PublishPart, but posts to the delete endpoint.
        /// </summary>
        public bool DeletePublishPart(List<long> lstId)
        {
            try
            {
                Dictionary<string, object> dic = new Dictionary<string, object>();
                dic.Add("publishIds", lstId);
                var rs = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("deletepublishpart", dic);

                if (rs != null && rs.Status == "1"
                    && rs.Content != null)
                {
                    return true;
                }
                else if (rs != null && rs.Status != "1")
                {
                    TopMessage.Error(rs.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("DeletePublishPart", ex);
            }
            return false;
        }
    }
}
