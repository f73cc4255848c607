/*
 * Backs the form that adds a part to the sale cart or edits one already in it, with a customer in
 * CurSup. PartModel holds the record being edited: the PartName and Spec setters copy into it, and
 * SetPart loads a clone of an existing row and turns on update mode. Save checks the record,
 * writes the chosen status into it and sends it to PreviewPartLogic as an update or an add.
 * SetBrand picks a brand from BrandList by id, and LoadStatus loads the sale cart statuses in the
 * background and selects one.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using ZalvaVel.Common;
using ZalvaVel.Common.Log;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Views.Modules;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Infrastructure;
using ZalvaVel.Infrastructure.Modules;
using ZalvaVel.PurchaseSaleList.Logic;
using ZalvaVel.PurchaseSaleList.Models;
using Microsoft.Practices.Prism.ViewModel;

namespace ZalvaVel.PurchaseSaleList.ViewModel
{
    public class AddSaleCartViewModel : NotificationObject
    {
        public AddSaleCartViewModel()
        {
            BrandList = new ObservableCollection<BrandSimpleModel>();
            PartModel = new PreviewSalePartModel();
            StatusSource = new ObservableCollection<DictCodeDesc>();
        }

        bool _IsEditPartId;
        /// <summary>
        /// Set by SetPart to true when the loaded part has no BrandPartId.
        /// </summary>
        public bool IsEditPartId { get { return _IsEditPartId; } set { _IsEditPartId = value; RaisePropertyChanged("IsEditPartId"); } }

        PreviewSalePartModel _PartModel;
        /// <summary>
        /// A new PartModel keeps whatever PartName and Spec it carries; the PartName and Spec
        /// properties are not refreshed from it.
        /// </summary>
        public PreviewSalePartModel PartModel { get { return _PartModel; } set { _PartModel = value; RaisePropertyChanged("PartModel"); } }


        CustomerSimpleModel curSup;
        /// <summary>
        /// 当前客户
        /// </summary>
        public CustomerSimpleModel CurSup { get { return curSup; } set { curSup = value; RaisePropertyChanged("CurSup"); } }

       
        string _PartName;
        public string PartName
        {
            get { return _PartName; }
            set
            {
                _PartName = value;
                RaisePropertyChanged("PartName");
                // Writes through to the current PartModel, which the constructor creates so this
                // setter never runs before a model exists.
                PartModel.PartName = value;
            }
        }
        #region 配件拼音
        /// <summary>
        /// 转换拼音
        /// </summary>
        /// <param name="strCase"></param>
        /// <returns></returns>
        private string GetPY(string strCase)
        {
            // Truncates to the first 10 characters, so a 12-character string loses its last two;
            // null, empty and strings of 10 or fewer characters are returned as given.
            if (!string.IsNullOrEmpty(strCase) && strCase.Length > 10)
            {
                strCase = strCase.Substring(0, 10);
            }
            return strCase;
        }
        #endregion

        string _Spec;
        public string Spec
        {
            get { return _Spec; }
            set
            {
                _Spec = value;
                RaisePropertyChanged("Spec");
                PartModel.Spec = value;
            }
        }

        DictCodeDesc _SelectedStatus;

        /// <summary>
        /// 配件状态
        /// </summary>
        public DictCodeDesc SelectedStatus { get { return _SelectedStatus; } set { _SelectedStatus = value; RaisePropertyChanged("SelectedStatus"); } }
        /// <summary>
        /// 配件状态
        /// </summary>
        public ObservableCollection<DictCodeDesc> StatusSource { get; set; }

        /// <summary>
        /// 是否更新
        /// </summary>
        public bool IsUpdate { get; set; }

        /// <summary>
        /// 设置配件信息
        /// </summary>
        /// <param name="model"></param>
        public void SetPart(PreviewSalePartModel model)
        {
            // IsUpdate stays true after this, so each later Save calls Update instead of Add.
            IsUpdate = true;
            // Must come before the PartName and Spec assignments, whose setters copy into this new
            // clone; the caller's model is not the one edited.
            PartModel = model.Clone();

            // Line breaks are stripped by RemoveEnter before the name reaches the form and
            // PartModel.
            PartName = StringUtils.RemoveEnter(model.PartName);
            Spec = model.Spec;
            PartModel.SpecPY = model.SpecPY;
            PartModel.PartNamePY = model.PartNamePY;
            PartModel.BrandName = model.BrandName;
            PartModel.ClientName = model.ClientName;
            PartModel.VinCode = model.VinCode;
            // Computed from the original model, after the other fields are set.
            IsEditPartId = string.IsNullOrEmpty(model.BrandPartId);
        }

        /// <summary>
        /// 保存配件
        /// </summary>
        public bool Save()
        {
            // PartModel.PartName already follows the PartName property through its setter, so this
            // check sees what the form holds; a failed check warns and stops before any save.
            if (string.IsNullOrEmpty(PartModel.PartId))
            {
                TopMessage.Warn("配件编码不能为空");
                return false;
            }
            if (string.IsNullOrEmpty(PartModel.PartName))
            {
                TopMessage.Warn("配件名称不能为空");
                return false;
            }

            PartModel.PartName = PartName;
            PartModel.Spec = Spec;
            
            // Stores the chosen status name, or an empty string when none is selected.
            PartModel.Status = SelectedStatus != null ? SelectedStatus.Name : "";

            if (IsUpdate)
            {
                return Update(PartModel);
            }
            return Add(PartModel);
        }

        /// <summary>
        /// Gives true only on a reported success; a false result or a caught exception, which is
        /// logged and shown, gives false.
        /// </summary>
        private bool Update(PreviewSalePartModel model)
        {
            try
            {
                if (PreviewPartLogic.Instance.UpdatePartsSaleCart(model))
                {
                    TopMessage.Info("更新成功!");
                    return true;
                }
                else
                {
                    TopMessage.Warn("更新失败!");
                }
            }
            catch (Exception exc)
            {
                Logger.Error("销售车-更新:", exc);
                TopMessage.Error("更新失败!" + exc.Message);
            }
            return false;
        }

        private bool Add(PreviewSalePartModel model)
        {
            try
            {

                int id = PreviewPartLogic.Instance.AddPartsSaleCart(model);
                // A positive id means the row was added and is kept in PartModel.Id; zero or below
                // only warns.
                if (id > 0)
                {
                    PartModel.Id = id;
                    TopMessage.Info("添加成功!");
                    return true;
                }
                else
                {
                    TopMessage.Warn("添加失败!");
                }
            }
            catch (Exception exc)
            {
                Logger.Error("销售车-添加:", exc);
                TopMessage.Error("添加失败!" + exc.Message);
            }
            return false;
        }

        string _BrandTypeName;
        public string BrandTypeName { get { return _BrandTypeName; } set { _BrandTypeName = value; RaisePropertyChanged("BrandTypeName"); } }
        public ObservableCollection<BrandSimpleModel> BrandList { get; set; }
        BrandSimpleModel _SelectBrand;
        public BrandSimpleModel SelectBrand
        {
            get
            {
                return _SelectBrand;
            }
            set
            {
                _SelectBrand = value;
                RaisePropertyChanged("SelectBrand");
                // Setting the brand to null also empties BrandTypeName; a non-null brand leaves
                // BrandTypeName untouched.
                if (value == null)
                {
                    BrandTypeName = "";
                }
            }
        }
        public void SetBrand(string brandId)
        {
            // A null or empty brandId leaves the current brand as it is. An id with no match in
            // BrandList sets SelectBrand to null, which also clears BrandTypeName.
            if (BrandList != null && !string.IsNullOrEmpty(brandId))
            {
                SelectBrand = BrandList.FirstOrDefault(b => b.BrandId == brandId);
            }
        }

        public void GetAllBrand()
        {
        }

        /// <summary>
        /// 获取配件状态
        /// </summary>
        /// <param name="status"></param>
        public void LoadStatus(string status = "")
        {
            // Runs on a background task. Statuses are fetched only when StatusSource is empty, so
            // a second call reuses them. Each add is marshalled to the UI dispatcher because the
            // bound collection must change on the UI thread, and Invoke blocks until each add is
            // done, so the selection below sees every entry.
            Task.Factory.StartNew(() =>
            {
                if (StatusSource.Count == 0)
                {
                    List<string> ls = BaseWcfDataLoader.Instance.GetSaleCartStatus();
                    if (ls != null && ls.Count > 0)
                    {
                        ls.ForEach(item =>
                        {
                            Global.Instance.UIDispatcher.Invoke(new Action(() =>
                            {
                                StatusSource.Add(new DictCodeDesc
                                {
                                    Name = item, 
                                });
                            }));
                        });
                    }
                }
                // An empty or whitespace status selects the first entry, and any other value
                // selects the entry with that exact name. For example, with entries A and B, "B"
                // selects B, while "C" or an empty list gives null.
                if (string.IsNullOrWhiteSpace(status))
                {
                    SelectedStatus = StatusSource.FirstOrDefault();
                }
                else
                {
                    SelectedStatus = StatusSource.FirstOrDefault(p => p.Name == status);
                }
            });
        }
    }
}
