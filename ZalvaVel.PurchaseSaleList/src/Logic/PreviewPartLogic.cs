/*
 * Connects the purchase and sale preview screens to BaseWcfDataLoader. The list queries hand their
 * filters straight to the loader. Add and update first turn the view model into the cart entity
 * the loader takes: TPartSaleCart for sales, TPartBuyCart for purchases. The static ToModel
 * overloads go the other way, turning extended cart rows back into view models. The class keeps no
 * state, so every method is one synchronous loader call, and its result or exception reaches the
 * caller unchanged.
 */
namespace ZalvaVel.PurchaseSaleList.Logic
{
    using Epc.Models;
    using Epc.Models.Models;
    using ZalvaVel.PurchaseSaleList.Models;

    public class PreviewPartLogic
    {
        /// <summary>
        /// Returns the single object built by the static initializer. The implicit public
        /// constructor still allows other instances, and they behave the same because the class has
        /// no instance fields.
        /// </summary>
        public static PreviewPartLogic Instance
        {
            get { return _Instance; }
        }

        /// <summary>
        /// Copies a sale view model into TPartSaleCart by matching property names. BrandType,
        /// CreateUserName, Unit and No are not copied, so their values never reach the loader
        /// through add or update.
        /// </summary>
        TPartSaleCart ToModel(PreviewSalePartModel model)
        {
            return new TPartSaleCart()
            {
                Id = model.Id,
                Amount = model.Amount,
                BrandPartId = model.BrandPartId,
                ChainId = model.ChainId,
                ClientId = model.ClientId,
                ClientName = model.ClientName,
                CreateTime = model.CreateTime,
                CreateUser = model.CreateUser,
                PartId = model.PartId,
                PartName = model.PartName,
                PartNamePY = model.PartNamePY,
                PurchasePrice = model.PurchasePrice,
                ReferencePrice = model.ReferencePrice,
                Spec = model.Spec,
                SpecPY = model.SpecPY,
                Status = model.Status,
                VinCode = model.VinCode,
                BrandId = model.BrandId,
                BrandName = model.BrandName,
            };
        }

        /// <summary>
        /// Renames fields while copying: BuyCartId becomes Id, SupplierId and SupplierName become
        /// ClientId and ClientName, and PlannerTime, PlannerId and PlannerName become CreateTime,
        /// CreateUser and CreateUserName. Amount is narrowed by an explicit int cast, so a
        /// fractional source such as 2.7 arrives as 2.
        /// </summary>
        public static PreviewSalePartModel ToModel(SalePartCartExtend model)
        {
            return new PreviewSalePartModel()
            {
                Id = model.BuyCartId,
                Amount = (int)model.Amount,
                BrandPartId = model.BrandPartId,
                ChainId = model.ChainId,
                ClientId = model.SupplierId,
                ClientName = model.SupplierName,
                CreateTime = model.PlannerTime,
                CreateUser = model.PlannerId,
                PartId = model.PartId,
                PartName = model.PartName,
                PartNamePY = model.PartNamePY,
                PurchasePrice = model.PurchasePrice,
                ReferencePrice = model.ReferencePrice,
                Spec = model.Spec,
                SpecPY = model.SpecPY,
                Status = model.Status,
                VinCode = model.VinCode,
                BrandId = model.BrandId,
                BrandName = model.BrandName,
                BrandType = model.BrandType,
                CreateUserName = model.PlannerName,
                Unit = model.Unit
            };
        }

        /// <summary>
        /// Overload resolution on the argument type picks the private entity mapping, and the
        /// loader's int result is returned as is.
        /// </summary>
        public int AddPartsSaleCart(PreviewSalePartModel model)
        {
            return BaseWcfDataLoader.Instance.AddPartsSaleCart(this.ToModel(model));
        }

        public bool UpdatePartsSaleCart(PreviewSalePartModel model)
        {
            return BaseWcfDataLoader.Instance.UpdatePartsSaleCart(this.ToModel(model));
        }

        public bool DeletePartsSaleCart(int id)
        {
            return BaseWcfDataLoader.Instance.DeletePartsSaleCart(id);
        }

        /// <summary>
        /// Passes every filter to the loader in the same order. Unlike the purchase query there is
        /// no createUser, so day comes straight after pageSize.
        /// </summary>
        public SalePartCartJsonModel GetPartsSaleCartListByCompress(string ChainId, string flg, string clientId, string partId, string partName, string spec, int pageIndex, int pageSize, int day, string status)
        {
            return BaseWcfDataLoader.Instance.GetPartsSaleCartListByCompress(ChainId, flg, clientId, partId, partName, spec, pageIndex, pageSize, day, status);
        }

        /// <summary>
        /// The purchase counterpart of the sale mapping, using SupplierId and SupplierName in place
        /// of the client fields. BrandType, CreateUserName, Unit and No are again left out.
        /// </summary>
        TPartBuyCart ToModel(PreviewPurchasePartModel model)
        {
            return new TPartBuyCart()
            {
                Id = model.Id,
                Amount = model.Amount,
                BrandPartId = model.BrandPartId,
                ChainId = model.ChainId,
                SupplierId = model.SupplierId,
                SupplierName = model.SupplierName,
                CreateTime = model.CreateTime,
                CreateUser = model.CreateUser,
                PartId = model.PartId,
                PartName = model.PartName,
                PartNamePY = model.PartNamePY,
                PurchasePrice = model.PurchasePrice,
                Spec = model.Spec,
                SpecPY = model.SpecPY,
                Status = model.Status,
                VinCode = model.VinCode,
                BrandId = model.BrandId,
                BrandName = model.BrandName,
                ReferencePrice = model.ReferencePrice,
            };
        }

        /// <summary>
        /// Applies the same BuyCartId and Planner renames as the sale version but keeps the
        /// supplier fields under their own names. Amount is cast to int in the same way.
        /// </summary>
        public static PreviewPurchasePartModel ToModel(PurchasePartCartExtend model)
        {
            return new PreviewPurchasePartModel()
            {
                Id = model.BuyCartId,
                Amount = (int)model.Amount,
                BrandPartId = model.BrandPartId,
                ChainId = model.ChainId,
                SupplierId = model.SupplierId,
                SupplierName = model.SupplierName,
                CreateTime = model.PlannerTime,
                CreateUser = model.PlannerId,
                PartId = model.PartId,
                PartName = model.PartName,
                PartNamePY = model.PartNamePY,
                PurchasePrice = model.PurchasePrice,
                Spec = model.Spec,
                SpecPY = model.SpecPY,
                Status = model.Status,
                VinCode = model.VinCode,
                BrandId = model.BrandId,
                BrandName = model.BrandName,
                BrandType = model.BrandType,
                CreateUserName = model.PlannerName,
                Unit = model.Unit,
                ReferencePrice = model.ReferencePrice
            };
        }

        /// <summary>
        /// The purchase add, update and delete methods mirror the sale ones: one loader call each,
        /// with the result returned unchanged.
        /// </summary>
        public int AddPartsBuyCart(PreviewPurchasePartModel model)
        {
            return BaseWcfDataLoader.Instance.AddPartsBuyCart(this.ToModel(model));
        }

        public bool UpdatePartsBuyCart(PreviewPurchasePartModel model)
        {
            return BaseWcfDataLoader.Instance.UpdatePartsBuyCart(this.ToModel(model));
        }

        public bool DeletePartsBuyCart(int id)
        {
            return BaseWcfDataLoader.Instance.DeletePartsBuyCart(id);
        }

        /// <summary>
        /// createUser sits between pageSize and day, so positional callers must keep that order.
        /// </summary>
        public PurchasePartCartJsonModel GetPartsBuyCartListByCompress(string ChainId, string flg,string supplierId, string partId, string partName, string spec, int pageIndex, int pageSize, string createUser, int day, string status)
        {
            return BaseWcfDataLoader.Instance.GetPartsBuyCartListByCompress(ChainId, flg,supplierId, partId, partName, spec, pageIndex, pageSize, createUser, day, status);
        }

        /// <summary>
        /// Set once by the static initializer, before Instance can first return it.
        /// </summary>
        private static PreviewPartLogic _Instance = new PreviewPartLogic();

    }
}
