/*
 * Bindable view model for one sale cart row. Most properties store to a backing field and call
 * RaisePropertyChanged from the base chain, so a bound view refreshes on every assignment.
 * PreviewPartLogic builds these from SalePartCartExtend rows and converts them to TPartSaleCart
 * for saving. Clone creates a detached copy, and Update writes another instance's values onto this
 * one, raising notifications as each setter runs.
 */
namespace ZalvaVel.PurchaseSaleList.Models
{
    using ZalvaVel.Common;
    using System;

    /// <summary>
    /// CheckCmd, IsChecked and RaisePropertyChanged are not declared here and come from the base
    /// chain.
    /// </summary>
    public class PreviewSalePartModel : PreviewPartBaseModel
    {
        public PreviewSalePartModel()
        {
        }
        private int _No;
        /// <summary>
        /// Hides the base class's No behind a separate field, so code holding the object as
        /// PreviewPartBaseModel reads and writes the base member instead. Unlike the other setters
        /// it returns early on an equal value: assigning 3 over 3 raises nothing.
        /// </summary>
        public new int No
        {
            get { return _No; }
            set
            {
                if (_No == value)
                {
                    return;
                }
                _No = value;
                this.RaisePropertyChanged(() => this.No);
            }
        }
        /// <summary>
        /// ChainId, Id and ClientId are plain auto-properties that raise no notification, so a
        /// bound view does not refresh when they change.
        /// </summary>
        public string ChainId { get; set; }

        public int Id { get; set; }

        public string ClientId { get; set; }

        private string _ClientName;
        public string ClientName
        {
            get { return _ClientName; }
            set
            {
                // Raises on every assignment, even when the value is unchanged, and the setters
                // below follow the same pattern.
                _ClientName = value;
                this.RaisePropertyChanged(() => this.ClientName);
            }
        }

        private string _VinCode;
        public string VinCode
        {
            get
            {
                return _VinCode;
            }
            set
            {
                _VinCode = value;
                this.RaisePropertyChanged(() => this.VinCode);
            }
        }

        private string _PartId;
        public string PartId
        {
            get
            {
                return _PartId;
            }
            set
            {
                _PartId = value;
                this.RaisePropertyChanged(() => this.PartId);
            }
        }

        private string _PartName;
        public string PartName
        {
            get { return _PartName; }
            set
            {
                _PartName = value;
                this.RaisePropertyChanged(() => this.PartName);
            }
        }

        private string _PartNamePY;
        public string PartNamePY
        {
            get { return _PartNamePY; }
            set
            {
                _PartNamePY = value;
                this.RaisePropertyChanged(() => this.PartNamePY);
            }
        }

        private string _BrandId;
        public string BrandId
        {
            get
            {
                return _BrandId;
            }
            set
            {
                _BrandId = value;
                this.RaisePropertyChanged(() => this.BrandId);
            }
        }

        private string _BrandName;
        public string BrandName
        {
            get { return _BrandName; }
            set
            {
                _BrandName = value;
                this.RaisePropertyChanged(() => this.BrandName);
            }
        }

        private string _BrandType;
        public string BrandType
        {
            get { return _BrandType; }
            set
            {
                _BrandType = value;
                this.RaisePropertyChanged(() => this.BrandType);
            }
        }

        private string _BrandPartId;
        public string BrandPartId
        {
            get
            {
                return _BrandPartId;
            }
            set
            {
                _BrandPartId = value;
                this.RaisePropertyChanged(() => this.BrandPartId);
            }
        }

        private string _Spec;
        public string Spec
        {
            get { return _Spec; }
            set
            {
                _Spec = value;
                this.RaisePropertyChanged(() => this.Spec);
            }
        }

        private string _SpecPY;
        public string SpecPY
        {
            get { return _SpecPY; }
            set
            {
                _SpecPY = value;
                this.RaisePropertyChanged(() => this.SpecPY);
            }
        }

        private string _Unit;
        public string Unit
        {
            get { return _Unit; }
            set
            {
                _Unit = value;
                this.RaisePropertyChanged(() => this.Unit);
            }
        }

        /// <summary>
        /// Holds whole units only. Rows loaded through PreviewPartLogic have already been truncated
        /// by the int cast there.
        /// </summary>
        private int _Amount;
        public int Amount
        {
            get
            {
                return _Amount;
            }
            set
            {
                _Amount = value;
                this.RaisePropertyChanged(() => this.Amount);

            }
        }

        private decimal _PurchasePrice;
        public decimal PurchasePrice
        {
            get
            {
                return _PurchasePrice;
            }
            set
            {
                _PurchasePrice = value;
                RaisePropertyChanged(() => PurchasePrice);
            }
        }

        private decimal _ReferencePrice;
        public decimal ReferencePrice
        {
            get { return _ReferencePrice; }
            set
            {
                _ReferencePrice = value;
                RaisePropertyChanged(() => ReferencePrice);
            }
        }
        private string _Status;
        public string Status
        {
            get
            {
                return _Status;
            }
            set
            {
                _Status = value;
                this.RaisePropertyChanged(() => this.Status);
            }
        }
        private string _CreateUser;
        public string CreateUser
        {
            get { return _CreateUser; }
            set
            {
                _CreateUser = value;
                this.RaisePropertyChanged(() => this.CreateUser);
            }
        }

        private string _CreateUserName;
        public string CreateUserName
        {
            get { return _CreateUserName; }
            set
            {
                _CreateUserName = value;
                this.RaisePropertyChanged(() => this.CreateUserName);
            }
        }
        /// <summary>
        /// Also a plain auto-property, so setting it sends no notification.
        /// </summary>
        public DateTime CreateTime { get; set; }
        public PreviewSalePartModel Clone()
        {
            // Copies every property, including the inherited No, CheckCmd and IsChecked. Values
            // are assigned directly, so if CheckCmd is a reference type both objects share it. The
            // initializer runs each setter, but the new object has no listeners yet.
            return new PreviewSalePartModel { Id = this.Id, Amount = this.Amount, BrandPartId = this.BrandPartId, ChainId = this.ChainId, ClientId = this.ClientId, ClientName = this.ClientName, CreateTime = this.CreateTime, CreateUser = this.CreateUser, PartId = this.PartId, PartName = this.PartName, PartNamePY = this.PartNamePY, PurchasePrice = this.PurchasePrice, ReferencePrice = this.ReferencePrice, Spec = this.Spec, SpecPY = this.SpecPY, Status = this.Status, VinCode = this.VinCode, BrandId = this.BrandId, BrandName = this.BrandName, BrandType = this.BrandType, CreateUserName = this.CreateUserName, Unit = this.Unit, No = this.No, CheckCmd = this.CheckCmd, IsChecked = this.IsChecked };
        }

        /// <summary>
        /// Copies everything Clone copies except Id, so this object keeps its identity while taking
        /// the other's data. Each notifying setter raises in turn, with No raising only if it
        /// changed, while ChainId, ClientId and CreateTime change without notice.
        /// </summary>
        public void Update(PreviewSalePartModel copyModel)
        {
            Amount = copyModel.Amount;
            BrandPartId = copyModel.BrandPartId;
            ChainId = copyModel.ChainId;
            ClientId = copyModel.ClientId;
            ClientName = copyModel.ClientName;
            CreateTime = copyModel.CreateTime;
            CreateUser = copyModel.CreateUser;
            PartId = copyModel.PartId;
            PartName = copyModel.PartName;
            PartNamePY = copyModel.PartNamePY;
            PurchasePrice = copyModel.PurchasePrice;
            ReferencePrice = copyModel.ReferencePrice;
            Spec = copyModel.Spec;
            SpecPY = copyModel.SpecPY;
            Status = copyModel.Status;
            VinCode = copyModel.VinCode;
            BrandId = copyModel.BrandId;
            BrandName = copyModel.BrandName;
            BrandType = copyModel.BrandType;
            CreateUserName = copyModel.CreateUserName;
            Unit = copyModel.Unit;
            No = copyModel.No;
            CheckCmd = copyModel.CheckCmd;
            IsChecked = copyModel.IsChecked;
        }
    }
}
