/*
 * Three methods send a manufacturer id plus the version and para of a CusCondition to a named
 * remote operation through BaseHttpUtils.Instance.SEpcHttpPost, then turn the reply into a model.
 * Each follows the same path: build the argument dictionary, post it, and accept only a reply with
 * Status "1" and non-null Content. That content goes through CommonUtil.DepressBase64ByteString
 * and then JsonHelper.ConvertTo. A reply with another status shows its message, and any exception
 * is logged and swallowed, so callers get null on every failure.
 */
using System;
using System.Collections.Generic;

using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Util;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Common.Log;

namespace ZalvaVel.Epc.Models {
    public partial class BaseWcfDataLoader {
        /// <summary>
        /// Returns null unless the reply has status "1", non-null content, and
        /// DepressBase64ByteString returns true. Errors never reach the caller as exceptions.
        /// </summary>
        public UpdateResultContentModel UpdateRuleGroup(string manufacturerId, CusCondition condition) {
            UpdateResultContentModel _updateResult = null;
            try {
                Dictionary<string, object> args = new Dictionary<string, object>();
                // Only version and para are copied into the anonymous object sent as "data", so no
                // other member of condition is sent. A null condition throws here, and the catch
                // logs it and returns null.
                var _cusCondition = new { 
                    version = condition.version,
                    para = condition.para
                };
                args.Add("manufacturerId", manufacturerId);
                args.Add("data", _cusCondition);
                var retModel = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("UpdateRuleGroup", args);
                // Status is compared as a string, and "1" means success. A null retModel matches
                // neither branch, so nothing is shown or logged.
                if (retModel != null && retModel.Status == "1" && retModel.Content != null) {
                    string _dContent;
                    // When this returns false, the result stays null and no message is shown.
                    if (CommonUtil.DepressBase64ByteString(retModel.Content.ToString(), out _dContent)) {
                        _updateResult = JsonHelper.ConvertTo<UpdateResultContentModel>(_dContent);
                    }                    
                }
                else if (retModel != null && retModel.Status != "1") {
                    // The reply's own message is shown through TopMessage.Error, and the method
                    // still returns null.
                    TopMessage.Error(retModel.Message);
                }
            } catch (Exception ex) {
                Logger.Error("UpdateRuleGroup", ex);
            }
            return _updateResult;
        }

        /// <summary>
        /// Same flow as UpdateRuleGroup, posting to the "UpdateRulePart" operation instead.
        /// </summary>
        public UpdateResultContentModel UpdateRulePart(string manufacturerId, CusCondition condition) {
            UpdateResultContentModel _updateResult = null;
            try {
                Dictionary<string, object> args = new Dictionary<string, object>();
                var _cusCondition = new {
                    version = condition.version,
                    para = condition.para
                };
                args.Add("manufacturerId", manufacturerId);
                args.Add("data", _cusCondition);
                var retModel = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("UpdateRulePart", args);
                if (retModel != null && retModel.Status == "1" && retModel.Content != null) {
                    string _dContent;
                    if (CommonUtil.DepressBase64ByteString(retModel.Content.ToString(), out _dContent)) {
                        _updateResult = JsonHelper.ConvertTo<UpdateResultContentModel>(_dContent);
                    }
                }
                else if (retModel != null && retModel.Status != "1") {
                    TopMessage.Error(retModel.Message);
                }
            } catch (Exception ex) {
                Logger.Error("UpdateRulePart", ex);
            }
            return _updateResult;
        }

        /// <summary>
        /// Same request shape, but the content is converted to a list of DaldaraFuncModel. A null
        /// return means failure, which callers can tell apart from an empty list in a successful
        /// reply.
        /// </summary>
        public List<DaldaraFuncModel> GetToolPartGroup(string manufacturerId, CusCondition condition) {
            List<DaldaraFuncModel> _rgModel = null;
            try {
                Dictionary<string, object> args = new Dictionary<string, object>();
                var _cusCondition = new {
                    version = condition.version,
                    para = condition.para
                };
                args.Add("manufacturerId", manufacturerId);
                args.Add("data", _cusCondition);
                var retModel = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("GetToolPartGroup", args);
                if (retModel != null && retModel.Status == "1" && retModel.Content != null) {
                    string _dContent;
                    if (CommonUtil.DepressBase64ByteString(retModel.Content.ToString(), out _dContent)) {
                        _rgModel = JsonHelper.ConvertTo<List<DaldaraFuncModel>>(_dContent);
                    }
                }
                else if (retModel != null && retModel.Status != "1") {
                    TopMessage.Error(retModel.Message);
                }
            } catch (Exception ex) {
                // The log tag matches the operation name, as in the other two methods.
                Logger.Error("GetToolPartGroup", ex);
            }
            return _rgModel;
        }
    }
}
