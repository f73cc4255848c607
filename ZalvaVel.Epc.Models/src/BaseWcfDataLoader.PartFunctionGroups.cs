/*
 * Three server calls that fetch XCR function-group data. Each one puts its arguments in a
 * parameter dictionary, posts it by method name through BaseHttpUtils.Instance.SEpcHttpPost, and
 * reads back a ReturnStateModel. When the status is "1" and content is present, the content is
 * Base64-decompressed and then deserialized from JSON. A non-"1" status shows the server message
 * through TopMessage.Error. The methods share no state and need no call order, but each returns
 * null on every failure, so callers must check for null.
 */
using System;
using System.Collections.Generic;
using ZalvaVel.Common.Log;
using ZalvaVel.Util;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;


namespace ZalvaVel.Epc.Models
{
    public partial class BaseWcfDataLoader
    {

        #region 服务端方法
        #region 英图通(XCR)end
        /// <summary>
        /// XCR_获取ACAR标准功能组列表
        /// </summary>
        /// <returns>ACAR标准功能组列表</returns>
        public List<DaldaraFuncModel> GetPartFunctionGroup0806List(string manufacturerId)
        {
            try
            {
                var param = new Dictionary<string, object>(); 
                param.Add("manufacturerId", manufacturerId);
                // The string names the server-side operation; the parameter key "manufacturerId"
                // must match what that operation expects.
                ReturnStateModel stateModel = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("GetPartFunctionGroup0806List", param);
                // Only status "1" counts as success. A null response skips both branches and
                // returns null without showing a message.
                if (stateModel != null && stateModel.Status == "1")
                {
                    if (stateModel.Content != null)
                    {
                        string content ;
                        // If decompression fails, the method returns false and this falls through
                        // to return null silently, as does a null Content.
                        if(CommonUtil.DepressBase64ByteString(stateModel.Content.ToString(), out content))
                        { 
                          return JsonHelper.ConvertTo<List<DaldaraFuncModel>>(content);
                        }
                    }  
                }
                else if (stateModel != null && stateModel.Status != "1")
                    TopMessage.Error(stateModel.Message);
            }
            catch (Exception ex)
            {
                // Exceptions, including JSON conversion errors, are logged under the method name
                // rather than rethrown.
                Logger.Error("GetPartFunctionGroup0806List", ex);
            }
            // Null is the single failure value here, whether the cause was a server error, empty
            // content or an exception.
            return null;
        }

        /// <summary>
        /// XCR_获取XCR功能对应功能组名集合列表
        /// </summary>
        /// <returns>功能对应功能组名集合列表</returns>
        public List<FuncNameStructModel> GetFuncNameStruct0806List(string manufacturerId)
        {
            try
            {


            
            var param = new Dictionary<string, object>();
            param.Add("manufacturerId", manufacturerId);
            // Same request and response pattern as GetPartFunctionGroup0806List, but aimed at a
            // different server operation.
            ReturnStateModel stateModel = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("GetFuncNameStruct0806List", param);

            if (stateModel != null && stateModel.Status == "1")
            {
                if (stateModel.Content != null)
                {
                    string content ;
                    if(CommonUtil.DepressBase64ByteString(stateModel.Content.ToString(), out content))
                    {
                   
                        return JsonHelper.ConvertTo<List<FuncNameStructModel>>(content);
                    }
                }
            }
            else if (stateModel != null && stateModel.Status != "1")
                TopMessage.Error(stateModel.Message);
            
            }
            catch (Exception ex)
            {
                Logger.Error("GetFuncNameStruct0806List", ex);
            }
            return null;
        }

        /// <summary>
        /// 根据键值对查询英途通功能组
        /// </summary>
        /// <param name="condition">键值对,查询功能名称</param>
        /// <returns>车型功能组集合</returns>
        public PartGroupFunctionModel[] GetPartFunctionNameGroup(string authId, CusCondition condition)
        {
            try
            {
                var param = new Dictionary<string, object>();

                // The version and para values travel together as one tuple under "data". A null
                // condition throws here and ends in the catch, which returns null.
                Tuple<string, string> tuple = new Tuple<string, string>(condition.version, condition.para);//组合数据
                param.Add("authId", authId);
                param.Add("data", tuple);
                // The server operation name differs from this method's name, so search for
                // "GetXCRPartGroupList" when tracing the server side.
                ReturnStateModel stateModel = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("GetXCRPartGroupList", param);
                if (stateModel != null && stateModel.Status == "1")
                {
                    if (stateModel.Content != null)
                    {
                        string content;
                        if(CommonUtil.DepressBase64ByteString(stateModel.Content.ToString(), out content))
                        {
                            // Unlike the two methods above, the result is deserialized as an
                            // array, not a List.
                            return JsonHelper.ConvertTo<PartGroupFunctionModel[]>(content);
                        }
                    }
                }
                else if (stateModel != null && stateModel.Status != "1")
                    TopMessage.Error(stateModel.Message);
            }
            catch (Exception ex)
            {
                Logger.Error("GetPartFunctionNameGroup", ex);
            }
            return null;
        }
        #endregion

        #endregion



    }
}
