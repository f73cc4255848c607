using ZalvaVel.Common.Views.Base;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using Microsoft.Practices.Prism.ViewModel;
using System;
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
