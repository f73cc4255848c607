/*
 * Fetches images, areas, publish statuses and dictionary entries from remote HTTP services through
 * BaseHttpUtils.Instance. The image, status and dictionary methods post to SEpcHttpPost and unwrap
 * a ReturnStateModel: Status "1" with non-null Content is success, and any other status shows the
 * server's message through TopMessage.Error. GetAreas calls LicenseSvHttpPost instead, with a
 * JsonParameter string, and returns the parsed array unchanged. Every method catches exceptions,
 * logs them and returns null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ZalvaVel.Util;
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.Utils;


namespace ZalvaVel.Epc.Models
{
    /// <summary>
    /// 数据加载管理
    /// </summary>
    public partial class BaseWcfDataLoader
    {
        /// <summary>
        /// 获取图片信息
        /// </summary>
        /// <param name="imgFlg">图片类型</param>
        /// <param name="facNum">厂家ID</param>
        /// <param name="imgName">图片名称</param>
        /// <param name="imgAdd">图片地址</param>
        /// <returns>图片二进制数据</returns>
        public byte[] GetHorImage(int imgFlg, string facNum, string imgName, string imgAdd)
        {
            try
            {
                // The caller's facNum is sent under the key "manufacturerId".
                Dictionary<string, dynamic> pamDic = new Dictionary<string, dynamic>();
                pamDic.Add("imgFlg", imgFlg);
                pamDic.Add("manufacturerId", facNum);
                pamDic.Add("imgName", imgName);
                pamDic.Add("imgAdd", imgAdd);
                ReturnStateModel resultRS = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getbaseimage", pamDic);
                // A null response skips both branches and returns null silently. So does Status
                // "1" with null Content.
                if (resultRS != null && resultRS.Status == "1" && resultRS.Content != null)
                {
                    // Content holds the image as Base64 text. A malformed string throws
                    // FormatException, which the catch below logs.
                    return Convert.FromBase64String(resultRS.Content.ToString());
                }
                else if (resultRS != null && resultRS.Status != "1")
                {
                    // Any status other than "1" shows the server's message to the user, and null
                    // is returned.
                    TopMessage.Error(resultRS.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetHorImage", ex);
            }
            // Null is the result of every non-success path, so callers must check for it.
            return null;
        }


        #region 获取区域列表
        /// <summary>
        /// 获取区域列表
        /// </summary>
        /// <param name="parentId">父级ID</param>
        /// <returns>获取下级区域</returns>
        public AreaNewModel[] GetAreas(long parentId)
        {
            try
            {
                JsonParameter jsonP = new JsonParameter();
                jsonP.Add("parentId", parentId.ToString());
                // This uses a different service with no status wrapper. The deserialized array is
                // returned as is, null included.
                AreaNewModel[] areaArr = BaseHttpUtils.Instance.LicenseSvHttpPost<AreaNewModel[]>("GetArea", jsonP.GetString());
                return areaArr;
            }
            catch (Exception ex)
            {
                Logger.Error("获取所有区域失败", ex);
            }
            return null;
        }
        #endregion 获取区域列表

        #region 获取发布状态
        /// <summary>
        /// 获取发布状态
        /// </summary>
        /// <returns>获取发布状态</returns>
        public EpcDictModel[] GetStatusList()
        {
            try
            {
                // This request is posted with no parameters.
                ReturnStateModel resultRS = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getpublishstatus");
                if (resultRS != null && resultRS.Status == "1" && resultRS.Content != null)
                {
                    // The string form of Content is parsed as JSON into the array.
                    return JsonHelper.ConvertTo<EpcDictModel[]>(resultRS.Content.ToString());
                }
                else if (resultRS != null && resultRS.Status != "1")
                {
                    TopMessage.Error(resultRS.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetStatusList", ex);
            }
            return null;
        }
        #endregion

        #region 获取字典列表
        /// <summary>
        /// 获取字典列表
        /// </summary>
        /// <param name="groupId">类型</param>
        /// <returns>获取字典列表</returns>
        public List<EpcDictModel> GetDictList(string groupId)
        {
            try
            {
                var pamDic = new Dictionary<string, object>();
                // The groupId argument is sent under the key "group_code".
                pamDic.Add("group_code", groupId);
                ReturnStateModel resultRS = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getdictlist", pamDic);
                if (resultRS != null && resultRS.Status == "1" && resultRS.Content != null)
                {
                    List<EpcDictModel> dictList = JsonHelper.ConvertTo<List<EpcDictModel>>(resultRS.Content.ToString());
                    return dictList;
                }
                else if (resultRS != null && resultRS.Status != "1")
                {
                    TopMessage.Error(resultRS.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetDictList", ex);
            }
            // The result is null on failure, a non-"1" status, or missing Content.
            return null;
        }
        #endregion 获取字典列表
    }
}
