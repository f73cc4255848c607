/*
 * A view model for a password-recovery screen: it checks a phone number, asks the service for an
 * SMS verification code, and then submits the code with a new password. Both commands first
 * validate on the calling thread and then do the service work on a background task. Each task
 * calls GetSvAddress to set the shared BaseHttpUtils service address before reading the registry
 * keys that identify the area and store. Results and errors are shown to the user by setting
 * DoningText through SetStateMsg.
 */
using ZalvaVel.Common.Log;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Infrastructure.Utils;
using ZalvaVel.Util;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace ZalvaVel.Epc.Main.ViewModel
{
    /// <summary>
    /// Extends Prism's NotificationObject, so each property setter raises a change notification for
    /// the bound view.
    /// </summary>
    public class FindPasswordViewModel : NotificationObject
    {
        #region 属性定义
        private string regPhoneNum;
        /// <summary>
        /// 电话
        /// </summary>
        public string RegPhoneNum
        {
            get { return regPhoneNum; }
            set
            {
                regPhoneNum = value;
                RaisePropertyChanged("RegPhoneNum");
            }
        }

        private string validateCode;
        /// <summary>
        /// 验证码
        /// </summary>
        public string ValidateCode
        {
            get { return validateCode; }
            set
            {
                validateCode = value;
                RaisePropertyChanged("ValidateCode");
            }
        }

        /// <summary>
        /// Starts as the default button caption and is restored to it when a countdown ends; during
        /// a countdown it holds the seconds left, such as "45s".
        /// </summary>
        private string validateContent = "发送验证码";
        /// <summary>
        /// 按钮显示文字
        /// </summary>
        public string ValidateContent
        {
            get { return validateContent; }
            set
            {
                validateContent = value;
                RaisePropertyChanged("ValidateContent");
            }
        }

        /// <summary>
        /// Cleared while a code request is running or counting down, so the send button cannot
        /// start a second request.
        /// </summary>
        private bool validateIsEnabled = true;
        /// <summary>
        /// 验证码可用
        /// </summary>
        public bool ValidateIsEnabled
        {
            get { return validateIsEnabled; }
            set
            {
                validateIsEnabled = value;
                RaisePropertyChanged("ValidateIsEnabled");
            }
        }

        private string doningText;
        /// <summary>
        /// 执行信息
        /// </summary>
        public string DoningText
        {
            get { return doningText; }
            set
            {
                doningText = value;
                RaisePropertyChanged("DoningText");
            }
        }

        private string pwd1;
        /// <summary>
        /// 密码1
        /// </summary>
        public string Pwd1
        {
            get { return pwd1; }
            set
            {
                pwd1 = value;
                RaisePropertyChanged("Pwd1");
            }
        }

        private string pwd2;
        /// <summary>
        /// 密码2
        /// </summary>
        public string Pwd2
        {
            get { return pwd2; }
            set
            {
                pwd2 = value;
                RaisePropertyChanged("Pwd2");
            }
        }

        /// <summary>
        /// 发送验证码
        /// </summary>
        public ICommand SendValidateCmd { get; set; }

        /// <summary>
        /// 修改密码
        /// </summary>
        public ICommand UpdatePwdCmd { get; set; }
        #endregion

        /// <summary>
        /// Both commands are created without a can-execute check, so they are always enabled and
        /// rely on their own validation to reject input.
        /// </summary>
        public FindPasswordViewModel()
        {
            SendValidateCmd = new DelegateCommand(SendValidate);
            UpdatePwdCmd = new DelegateCommand(UpdatePwd);
        }

        /// <summary>
        /// 发送验证码
        /// </summary>
        public void SendValidate()
        {
            //Validate1
            if (!Validate1())
                return;
            // The service call runs on a task, so the bound properties below are set from a non-UI
            // thread.
            Task.Factory.StartNew(() =>
            {
                // While the countdown runs, the button stays off until it ends.
                bool counting = false;
                try
                {
                    ValidateIsEnabled = false;
                    // Without a service address the task ends here, and the finally block
                    // re-enables the button.
                    if (!GetSvAddress())
                        return;

                    var keys = RegistryKeyHelper.GetKeys("ZalvaVelEpcClient");
                    ReturnStateModel result = BaseWcfDataLoader.Instance.GetBackPasswordVerificationCode(keys["AreaCode"], keys["StoreId"], RegPhoneNum);
                    // Success needs status "1" and a non-null Content; a status of "1" with null
                    // Content falls through to the generic failure message.
                    if (result != null && result.Status == "1" && result.Content != null)
                    {
                        int sec = result.Content.Second;
                        SetStateMsg("短信已发送");
                        ValidateContent = string.Format("{0}s", sec);
                        // Marks that the countdown worker now owns re-enabling the button, so the
                        // finally block leaves it disabled.
                        counting = true;
                        // The countdown ticks once a second; for sec = 3 the caption goes "3s",
                        // "2s", "1s", "0s" and then resets; if sec is zero or less the loop is
                        // skipped and the button is restored at once.
                        ThreadPool.QueueUserWorkItem(x =>
                        {
                            int i = 0;
                            while (i < sec)
                            {
                                Thread.Sleep(1000);
                                i++;
                                ValidateContent = string.Format("{0}s", (sec - i));
                            }
                            ValidateContent = "发送验证码";
                            ValidateIsEnabled = true;
                        });
                    }
                    else if (result != null && result.Status != "1")
                    {
                        // Any other status shows the service's own message.
                        SetStateMsg(result.Message);
                    }
                    else
                    {
                        SetStateMsg("短信发送失败");
                    }
                }
                catch (Exception ex)
                {
                    SetStateMsg(ex.Message);
                    Logger.Error("SendValidate", ex);
                }
                finally
                {
                    // Re-enables the button on every path that did not start a countdown,
                    // including failed validation of the address, error statuses and exceptions.
                    if (!counting)
                        ValidateIsEnabled = true;
                }
            });
        }

        /// <summary>
        /// 修改密码
        /// </summary>
        public void UpdatePwd()
        {
            //Validate2
            if (!Validate2())
                return;
            // Unlike SendValidate, this path never disables anything, so the command can be run
            // again while a request is pending.
            Task.Factory.StartNew(() =>
            {
                try
                {
                    if (!GetSvAddress())
                        return;

                    var keys = RegistryKeyHelper.GetKeys("ZalvaVelEpcClient");
                    // Validate2 has already required Pwd1 to equal Pwd2, so hashing Pwd2 with
                    // Md5Helper.Encrypt sends the same value either would give.
                    ReturnStateModel result = BaseWcfDataLoader.Instance.GetBackPassword(keys["AreaCode"], keys["StoreId"], RegPhoneNum, ValidateCode, Md5Helper.Encrypt(Pwd2));
                    if (result != null && result.Status == "1")
                    {
                        SetStateMsg("修改密码成功");
                    }
                    else if (result != null && result.Status != "1")
                    {
                        SetStateMsg(result.Message);
                    }
                    else
                    {
                        // Reached only when the service returns null.
                        SetStateMsg("找回密码失败");
                    }
                }
                catch (Exception ex)
                {
                    SetStateMsg(ex.Message);
                    Logger.Error("UpdatePwd", ex);
                }
            });
        }

        /// <summary>
        /// 验证1
        /// </summary>
        /// <returns></returns>
        private bool Validate1()
        {
            if (string.IsNullOrWhiteSpace(RegPhoneNum))
            {
                SetStateMsg("电话号码不能为空!");
                return false;
            }
            // The phone format check is left to ZalvaVelBase.IsMobilePhone; this only runs once
            // the number is known to be non-blank.
            if (!ZalvaVelBase.IsMobilePhone(RegPhoneNum))
            {
                SetStateMsg("手机号码不正确");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 验证2
        /// </summary>
        /// <returns></returns>
        private bool Validate2()
        {
            // The phone checks run first, so a bad number is reported before any code or password
            // problem.
            if (!Validate1())
                return false;
            if (string.IsNullOrWhiteSpace(ValidateCode))
            {
                SetStateMsg("验证码不能为空!");
                return false;
            }

            if (string.IsNullOrWhiteSpace(Pwd1) || string.IsNullOrWhiteSpace(Pwd2))
            {
                SetStateMsg("密码不能为空!");
                return false;
            }
            if (Pwd1 != Pwd2)
            {
                SetStateMsg("二次密码输入不一致!");
                return false;
            }
            // Length is inclusive on both ends: 6 and 12 characters pass, 5 or 13 fail.
            if (Pwd1.Length < 6 || Pwd1.Length > 12)
            {
                SetStateMsg("密码长度为6-12");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 设置状态信息
        /// </summary>
        /// <param name="msg"></param>
        private void SetStateMsg(string msg)
        {
            // DoningText is the single status line, so each new message replaces the last one.
            DoningText = msg;
        }

        /// <summary>
        /// Returns true only when a non-blank service address has been placed in
        /// BaseHttpUtils.Instance.SvAddress.
        /// </summary>
        private bool GetSvAddress()
        {
            try
            {
                var keys = RegistryKeyHelper.GetKeys("ZalvaVelEpcClient");
                if (keys == null)
                    return false;

                // A cached address in the registry is used first, so the server lookup below is
                // skipped when one is stored.
                BaseHttpUtils.Instance.SvAddress = keys["EpcSingleAddress"];
                if (string.IsNullOrWhiteSpace(BaseHttpUtils.Instance.SvAddress))
                {
                    // When nothing is cached, the address is asked of the server using the store,
                    // the global project code and the area.
                    BaseHttpUtils.Instance.SvAddress = BaseWcfDataLoader.Instance.GetServerAddress(keys["StoreId"], CommonBase.GlobalProjectCode, keys["AreaCode"]);
                    if (!string.IsNullOrWhiteSpace(BaseHttpUtils.Instance.SvAddress))
                    {
                        // Saves a found address back to the registry so later calls take the
                        // cached path.
                        RegistryKeyHelper.SetKey("EpcSingleAddress", BaseHttpUtils.Instance.SvAddress, "ZalvaVelEpcClient");
                    }
                }
                if (string.IsNullOrWhiteSpace(BaseHttpUtils.Instance.SvAddress))
                {
                    SetStateMsg("未获取到服务地址");
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Exceptions here are only logged and turned into false; no status message is set,
                // so the user sees no text for this case.
                Logger.Error("GetSvAddress", ex);
                return false;
            }
            return true;
        }
    }
}
