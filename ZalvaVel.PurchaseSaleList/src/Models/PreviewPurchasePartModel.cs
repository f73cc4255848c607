/*
 * Holds one purchase cart line for binding, and most fields raise change notifications through
 * NotificationObject. Clone and Update work as a pair. Clone builds a new row with the same Id and
 * fills it by calling Update on itself. Update later pushes an edited copy's fields back onto the
 * shown row. The check box state, row number and command come from PreviewPartBaseModel, and
 * neither method carries over the callback given to Register.
 */
namespace ZalvaVel.PurchaseSaleList.Models
{
    using System;

    /// <summary>
    /// One line of the purchase cart, bound to the UI; the purchase counterpart of
    /// PreviewSalePartModel, with a supplier where that one has a client.
    /// </summary>
    public class PreviewPurchasePartModel : PreviewPartBaseModel
    {
        /// <summary>
        /// Update does not copy Id, so Clone sets it directly and a copy keeps its row's Id.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// ChainId, SupplierId and CreateTime are plain properties with no change notification, so
        /// a bound view does not refresh when they are set after binding.
        /// </summary>
        public string ChainId { get; set; }

        public string SupplierId { get; set; }

        private string _SupplierName;
        public string SupplierName { get { return _SupplierName; } set { _SupplierName = value; RaisePropertyChanged("SupplierName"); } }

        private string _VinCode;
        public string VinCode { get { return _VinCode; } set { _VinCode = value; RaisePropertyChanged("VinCode"); } }

        private string _PartId;
        public string PartId { get { return _PartId; } set { _PartId = value; RaisePropertyChanged("PartId"); } }

        private string _PartName;
        public string PartName { get { return _PartName; } set { _PartName = value; RaisePropertyChanged("PartName"); } }

        private string _PartNamePY;
        public string PartNamePY { get { return _PartNamePY; } set { _PartNamePY = value; RaisePropertyChanged("PartNamePY"); } }

        private string _BrandId;
        public string BrandId { get { return _BrandId; } set { _BrandId = value; RaisePropertyChanged("BrandId"); } }

        private string _BrandName;
        public string BrandName { get { return _BrandName; } set { _BrandName = value; RaisePropertyChanged("BrandName"); } }

        private string _BrandType;
        public string BrandType { get { return _BrandType; } set { _BrandType = value; RaisePropertyChanged("BrandType"); } }

        private string _BrandPartId;
        public string BrandPartId { get { return _BrandPartId; } set { _BrandPartId = value; RaisePropertyChanged("BrandPartId"); } }

        private string _Spec;
        public string Spec { get { return _Spec; } set { _Spec = value; RaisePropertyChanged("Spec"); } }

        private string _SpecPY;
        public string SpecPY { get { return _SpecPY; } set { _SpecPY = value; RaisePropertyChanged("SpecPY"); } }

        private string _Unit;
        public string Unit { get { return _Unit; } set { _Unit = value; RaisePropertyChanged("Unit"); } }

        private int _Amount;
        /// <summary>
        /// Amount is a whole count, while both prices are decimal so money keeps exact cents.
        /// </summary>
        public int Amount { get { return _Amount; } set { _Amount = value; RaisePropertyChanged("Amount"); } }

        private decimal _PurchasePrice;
        public decimal PurchasePrice { get { return _PurchasePrice; } set { _PurchasePrice = value; RaisePropertyChanged("PurchasePrice"); } }

        private decimal _ReferencePrice;
        public decimal ReferencePrice { get { return _ReferencePrice; } set { _ReferencePrice = value; RaisePropertyChanged("ReferencePrice"); } }

        private string _Status;
        public string Status { get { return _Status; } set { _Status = value; RaisePropertyChanged("Status"); } }

        private string _CreateUser;
        public string CreateUser { get { return _CreateUser; } set { _CreateUser = value; RaisePropertyChanged("CreateUser"); } }

        private string _CreateUserName;
        public string CreateUserName { get { return _CreateUserName; } set { _CreateUserName = value; RaisePropertyChanged("CreateUserName"); } }

        public DateTime CreateTime { get; set; }

        /// <summary>
        /// Copy edited in the add/edit dialog, so the shown row stays as it is if the dialog is
        /// cancelled.
        /// </summary>
        public PreviewPurchasePartModel Clone()
        {
            // Id goes in the initializer because Update leaves it out.
            var copy = new PreviewPurchasePartModel { Id = this.Id };
            copy.Update(this);
            return copy;
        }

        /// <summary>
        /// Copies every field but Id from copyModel, so bindings of this row see the saved edits.
        /// </summary>
        public void Update(PreviewPurchasePartModel copyModel)
        {
            // Each notifying setter below raises its change event even when the value is equal, so
            // bound cells refresh field by field.
            Amount = copyModel.Amount;
            BrandPartId = copyModel.BrandPartId;
            ChainId = copyModel.ChainId;
            SupplierId = copyModel.SupplierId;
            SupplierName = copyModel.SupplierName;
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
            // The row number is also taken from copyModel, so the row shows whatever number the
            // copy carries.
            No = copyModel.No;
            // The command object itself is shared. Its callback acts on the row that created it,
            // through that row's own registered handler and IsChecked, so a clone's check box
            // click reaches the original row.
            CheckCmd = copyModel.CheckCmd;
            IsChecked = copyModel.IsChecked;
        }
    }
}
