/*
 * Lets the operator ask the licence server for an SMS code and then check the typed code against
 * the server. ReSend runs the send on a worker task and, on success, drives a countdown through
 * BtnContent and BtnValidateEnable. Validate runs on the caller's thread and depends only on
 * OperatorCode and the bound ValidateValue. ReSend and Validate share no other state, so they can
 * be called in either order.
 */
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Infrastructure.Enum;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

namespace ZalvaVel.SelfSale.ViewModel
{
    public class SMSValidateViewModel : NotificationObject
    {
        private string validateValue;
        public string ValidateValue
        {
            get { return validateValue; }
            set
            {
                validateValue = value;
                RaisePropertyChanged("ValidateValue");
            }
        }

        /// <summary>
        /// Starts with the same label that ReSend restores after each countdown, so the button
        /// reads the same before the first request and after every later one.
        /// </summary>
        private string btnContent = "获取验证码";
        public string OperatorCode { get; set; }
        public string OperatorName { get; set; }
        public string BtnContent
        {
            get { return btnContent; }
            set
            {
                btnContent = value;
                RaisePropertyChanged("BtnContent");
            }
        }

        /// <summary>
        /// Starts true so a code can be requested at once; ReSend keeps it false for the whole send
        /// and countdown, which blocks a second request.
        /// </summary>
        private bool btnValidateEnable = true;
        public bool BtnValidateEnable
        {
            get { return btnValidateEnable; }
            set
            {
                btnValidateEnable = value;
                RaisePropertyChanged("BtnValidateEnable");
            }
        }

        public ICommand ReSendCmd { get; set; }

        public SMSValidateViewModel(string operatorCode, string operatorName)
        {
            OperatorCode = operatorCode;
            OperatorName = operatorName;
            ReSendCmd = new DelegateCommand(ReSend);
        }

        /// <summary>
        /// Seconds before another code may be asked for.
        /// </summary>
        private const int Sec = 180;

        /// <summary>
        /// Has the licence server text a code to the operator (the self-sale kind, the 0 Validate
        /// sends), then counts down on the button before another may be asked for.
        /// </summary>
        private void ReSend()
        {
            // Cleared before the task starts, so a second click cannot start another send while
            // the first call is still pending.
            BtnValidateEnable = false;
            Task.Factory.StartNew(() =>
            {
                // The same Sec that sets the countdown length below is passed with the request.
                if (!BaseWcfDataLoader.Instance.SendMSM(CommonGlobal.Instance.CompnayId, CommonBase.GlobalProjectCode,
                    CommonGlobal.Instance.AreaCode, OperatorCode, (int)SMSEnum.SelfSaleEpc, Sec))
                {
                    TopMessage.Error("短信发送失败");
                    // On failure the button comes back at once with its label unchanged, because
                    // the countdown never started.
                    BtnValidateEnable = true;
                    return;
                }
                // Shows "180s", "179s" and so on down to "1s", one label per second, so the button
                // stays off for about three minutes.
                for (int cnt = Sec; cnt > 0; cnt--)
                {
                    BtnContent = string.Format("{0}s", cnt);
                    Thread.Sleep(1000);
                }
                BtnContent = "获取验证码";
                BtnValidateEnable = true;
            });
        }

        /// <summary>
        /// Returns true for any server reply except "200001"; empty input or no connection returns
        /// false after showing a message.
        /// </summary>
        public bool Validate()
        {
            if (String.IsNullOrWhiteSpace(ValidateValue))
            {
                TopMessage.Error("验证码不能为空");
                return false;
            }

            var result = ValidateMsg();
            // A null reply is treated as no connection to the service.
            if (result == null)
            {
                TopMessage.Error("未连接服务");
                return false;
            }

            if (result.ResultCode == "200001")
            {
                TopMessage.Error(result.ResultValue);
                return false;
            }
            return true;
        }

        private Model_GenerateMsg ValidateMsg()
        {
            // The trailing 0 is passed to the service exactly as it stands.
            return BaseWcfDataLoader.Instance.ValidateSMSCode(CommonGlobal.Instance.CompnayId,
                         CommonBase.GlobalProjectCode, CommonGlobal.Instance.AreaCode,
                 OperatorCode, ValidateValue, 0);
        }
    }
}
