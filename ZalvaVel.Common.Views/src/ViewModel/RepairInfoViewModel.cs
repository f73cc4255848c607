/*
 * View model for a dialog showing one repair message. The constructor stores the model, flattens
 * its car_fault JSON into CarFault and wires two commands. Open hands the message to the caller's
 * callback and then closes; Close only invokes the close action. Both pass an empty string to the
 * close action.
 */
using ZalvaVel.Epc.Models;
using ZalvaVel.Util;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace ZalvaVel.Common.Views.ViewModel
{
    public class RepairInfoViewModel:NotificationObject
    {
        private TIM_RepairMessage_Model _RepairMsg;
        private string _CarFault;
        public RepairInfoViewModel(TIM_RepairMessage_Model model,Action<string> closeAction,Action<TIM_RepairMessage_Model> callback)
        {
            RepairMsg = model;
            // GetRepairFault works by setting CarFault as a side effect; its returned string is
            // always empty and is discarded.
            GetRepairFault(model.car_fault);
            OpenAction = callback;
            CloseAction = closeAction;
            CloseCmd = new DelegateCommand(Close);
            OpenCmd = new DelegateCommand(Open);
        }


        public ICommand CloseCmd { get; set; }
        public ICommand OpenCmd { get; set; }

        public Action<string> CloseAction { get; set; }
        public Action<TIM_RepairMessage_Model> OpenAction { get; set; }
        public TIM_RepairMessage_Model RepairMsg
        {
            get { return _RepairMsg; }
            set
            {
                if (_RepairMsg == value)
                    return;
                _RepairMsg = value;

                RaisePropertyChanged("RepairMsg");
            }
        }

        public string CarFault
        {
            get { return _CarFault; }
            set
            {
                if (_CarFault == value)
                    return;
                _CarFault = value;

                RaisePropertyChanged("CarFault");
            }
        }
        

        public void Open()
        {
            if (OpenAction != null) OpenAction(RepairMsg);
            if (CloseAction != null) CloseAction("");
        }
        public void Close()
        {
            if (CloseAction != null) CloseAction("");
        }

        private string GetRepairFault(string car_fault)
        {
            List<FaultJsonModel> data = JsonHelper.ConvertTo<List<FaultJsonModel>>(car_fault);
            if (data?.Count > 0)
            {
                // Each fault becomes a 名称 (name) / 描述 (description) pair, joined with commas, so
                // two faults give two pairs separated by one comma. When the JSON yields null or
                // an empty list, CarFault keeps its previous value, null on first use.
                CarFault = string.Join(",", data.Select(P => "名称：" + P.systemName + " 描述：" + P.description));
            }
            return "";
        }
    }
}
