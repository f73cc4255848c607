using ZalvaVel.Epc.Models;
using System;

namespace ZalvaVel.WCFProxy.SelviRio
{
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public class SelviRioContractClient : System.ServiceModel.ClientBase<ISelviRioContract>, ISelviRioContract
    {
        public SelviRioContractClient()
        {
        }

        public SelviRioContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }

        public SelviRioContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public SelviRioContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public SelviRioContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }
		
        public DALDARAFactureBrandExtend[] GetDALDARAFactureBrand(string manufacturerId, DALDARACusCondition condition)
        {
			return base.Channel.GetDALDARAFactureBrand(manufacturerId, condition);
        }
		
		public System.IAsyncResult BeginGetDALDARAFactureBrand(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState)
        {
			return base.Channel.BeginGetDALDARAFactureBrand(manufacturerId, condition, callback, asyncState);
		}
		
		public DALDARAFactureBrandExtend[] EndGetDALDARAFactureBrand(System.IAsyncResult result)
        {
			return base.Channel.EndGetDALDARAFactureBrand(result);
		}

        public DALDARACustomeFilterModel[] GetDALDARACustomeFilterList(string manufacturerId, DALDARACusCondition condition)
        {
            return base.Channel.GetDALDARACustomeFilterList(manufacturerId, condition);
        }


        public System.IAsyncResult BeginGetDALDARACustomeFilterList(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDALDARACustomeFilterList(manufacturerId, condition, callback, asyncState);
        }

        public DALDARACustomeFilterModel[] EndGetDALDARACustomeFilterList(System.IAsyncResult result)
        {
            return base.Channel.EndGetDALDARACustomeFilterList(result);
        }

        public DALDARAModelExtend[] GetDALDARAModelExtend(string manufacturerId, DALDARACusCondition condition)
        {
            return base.Channel.GetDALDARAModelExtend(manufacturerId, condition);
        }

        public System.IAsyncResult BeginGetDALDARAModelExtend(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDALDARAModelExtend(manufacturerId, condition, callback, asyncState);
        }

        public DALDARAModelExtend[] EndGetDALDARAModelExtend(System.IAsyncResult result)
        {
            return base.Channel.EndGetDALDARAModelExtend(result);
        }

        public int GetDALDARAModelCount(string manufacturerId, int pageSize, DALDARACusCondition condition)
        {
            return base.Channel.GetDALDARAModelCount(manufacturerId, pageSize, condition);
        }

        public System.IAsyncResult BeginGetDALDARAModelCount(string manufacturerId, int pageSize, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDALDARAModelCount(manufacturerId, pageSize, condition, callback, asyncState);
        }

        public int EndGetDALDARAModelCount(System.IAsyncResult result)
        {
            return base.Channel.EndGetDALDARAModelCount(result);
        }

        public DALDARACustomeFilterModel[] GetDALDARAMainSubGroupList(string manufacturerId, DALDARACusCondition condition)
        {
            return base.Channel.GetDALDARAMainSubGroupList(manufacturerId, condition);
        }

        public System.IAsyncResult BeginGetDALDARAMainSubGroupList(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDALDARAMainSubGroupList(manufacturerId, condition, callback, asyncState);
        }

        public DALDARACustomeFilterModel[] EndGetDALDARAMainSubGroupList(System.IAsyncResult result)
        {
            return base.Channel.EndGetDALDARAMainSubGroupList(result);
        }

        public byte[] GetDALDARAImage(int imgFlg, string manufacturerId, string imgName, string imgAdd)
        {
            return base.Channel.GetDALDARAImage(imgFlg, manufacturerId, imgName, imgAdd);
        }

        public System.IAsyncResult BeginGetDALDARAImage(int imgFlg, string manufacturerId, string imgName, string imgAdd, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDALDARAImage(imgFlg, manufacturerId, imgName, imgAdd, callback, asyncState);
        }

        public byte[] EndGetDALDARAImage(System.IAsyncResult result)
        {
            return base.Channel.EndGetDALDARAImage(result);
        }

        public DALDARAReplacePartModel[] GetDALDARAReplacePart(string manufacturerId, DALDARACusCondition condition)
        {
            return base.Channel.GetDALDARAReplacePart(manufacturerId, condition);
        }

        public System.IAsyncResult BeginGetDALDARAReplacePart(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDALDARAReplacePart(manufacturerId, condition, callback, asyncState);
        }

        public DALDARAReplacePartModel[] EndGetDALDARAReplacePart(System.IAsyncResult result)
        {
            return base.Channel.EndGetDALDARAReplacePart(result);
        }

        public DALDARAExattrModel[] GetDALDARAExattrList(string manufacturerId, DALDARACusCondition condition)
        {
            return base.Channel.GetDALDARAExattrList(manufacturerId, condition);
        }

        public System.IAsyncResult BeginGetDALDARAExattrList(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDALDARAExattrList(manufacturerId, condition, callback, asyncState);
        }

        public DALDARAExattrModel[] EndGetDALDARAExattrList(System.IAsyncResult result)
        {
            return base.Channel.EndGetDALDARAExattrList(result);
        }

        public DALDARASelSeriesModel[] GetDALDARACatalog(string manufacturerId, DALDARACusCondition condition)
        {
            return base.Channel.GetDALDARACatalog(manufacturerId, condition);
        }

        public System.IAsyncResult BeginGetDALDARACatalog(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDALDARACatalog(manufacturerId, condition, callback, asyncState);
        }

        public DALDARASelSeriesModel[] EndGetDALDARACatalog(System.IAsyncResult result)
        {
            return base.Channel.EndGetDALDARACatalog(result);
        }

        public DALDARAImageGroupModel[] GetDALDARAImageGroupVinList(string manufacturerId, DALDARACusCondition condition)
        {
            return base.Channel.GetDALDARAImageGroupVinList(manufacturerId, condition);
        }

        public System.IAsyncResult BeginGetDALDARAImageGroupVinList(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDALDARAImageGroupVinList(manufacturerId, condition, callback, asyncState);
        }

        public DALDARAImageGroupModel[] EndGetDALDARAImageGroupVinList(System.IAsyncResult result)
        {
            return base.Channel.EndGetDALDARAImageGroupVinList(result);
        }

        public DALDARAImagePartModel[] GetDALDARAImagePartVinList(string manufacturerId, DALDARACusCondition condition)
        {
            return base.Channel.GetDALDARAImagePartVinList(manufacturerId, condition);
        }

        public System.IAsyncResult BeginGetDALDARAImagePartVinList(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDALDARAImagePartVinList(manufacturerId, condition, callback, asyncState);
        }

        public DALDARAImagePartModel[] EndGetDALDARAImagePartVinList(System.IAsyncResult result)
        {
            return base.Channel.EndGetDALDARAImagePartVinList(result);
        }

        public DALDARAImageGroupModel[] GetDALDARACondVinList(string manufacturerId, DALDARACusCondition condition)
        {
            return base.Channel.GetDALDARACondVinList(manufacturerId, condition);
        }

        public System.IAsyncResult BeginGetDALDARACondVinList(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDALDARACondVinList(manufacturerId, condition, callback, asyncState);
        }

        public DALDARAImageGroupModel[] EndGetDALDARACondVinList(System.IAsyncResult result)
        {
            return base.Channel.EndGetDALDARACondVinList(result);
        }

        public DALDARAPartsExattrModel[] GetDALDARAPartsExattrList(string manufacturerId, DALDARACusCondition condition)
        {
            return base.Channel.GetDALDARAPartsExattrList(manufacturerId, condition);
        }

        public System.IAsyncResult BeginGetDALDARAPartsExattrList(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDALDARAPartsExattrList(manufacturerId, condition, callback, asyncState);
        }

        public DALDARAPartsExattrModel[] EndGetDALDARAPartsExattrList(System.IAsyncResult result)
        {
            return base.Channel.EndGetDALDARAPartsExattrList(result);
        }

        public DALDARABrandPriceSvModel[] GetDALDARABrandPriceList(string manufacturerId, DALDARACusCondition condition)
        {
            return base.Channel.GetDALDARABrandPriceList(manufacturerId, condition);
        }

        public System.IAsyncResult BeginGetDALDARABrandPriceList(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDALDARABrandPriceList(manufacturerId, condition, callback, asyncState);
        }

        public DALDARABrandPriceSvModel[] EndGetDALDARABrandPriceList(System.IAsyncResult result)
        {
            return base.Channel.EndGetDALDARABrandPriceList(result);
        }

        public DALDARAPriceFor4SSvModel[] GetDALDARA4SPriceList(string manufacturerId, DALDARACusCondition condition)
        {
            return base.Channel.GetDALDARA4SPriceList(manufacturerId, condition);
        }

        public System.IAsyncResult BeginGetDALDARA4SPriceList(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDALDARA4SPriceList(manufacturerId, condition, callback, asyncState);
        }

        public DALDARAPriceFor4SSvModel[] EndGetDALDARA4SPriceList(System.IAsyncResult result)
        {
            return base.Channel.EndGetDALDARA4SPriceList(result);
        }

        public DALDARAReplacePartSvModel[] GetDALDARAReplaceList(string manufacturerId, DALDARACusCondition condition)
        {
            return base.Channel.GetDALDARAReplaceList(manufacturerId, condition);
        }

        public System.IAsyncResult BeginGetDALDARAReplaceList(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDALDARAReplaceList(manufacturerId, condition, callback, asyncState);
        }

        public DALDARAReplacePartSvModel[] EndGetDALDARAReplaceList(System.IAsyncResult result)
        {
            return base.Channel.EndGetDALDARAReplaceList(result);
        }

        public SelviRioAdvertModel GetSelviRioAdvert(string manufacturerId, DALDARACusCondition condition)
        {
            return base.Channel.GetSelviRioAdvert(manufacturerId, condition);
        }

        public System.IAsyncResult BeginGetSelviRioAdvert(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetSelviRioAdvert(manufacturerId, condition, callback, asyncState);
        }

        public SelviRioAdvertModel EndGetSelviRioAdvert(System.IAsyncResult result)
        {
            return base.Channel.EndGetSelviRioAdvert(result);
        }

        public byte[] GetDALDARAAdvertImage(string imgName, string imgAdd)
        {
            return base.Channel.GetDALDARAAdvertImage(imgName, imgAdd);
        }

        public System.IAsyncResult BeginGetDALDARAAdvertImage(string imgName, string imgAdd, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDALDARAAdvertImage(imgName, imgAdd, callback, asyncState);
        }

        public byte[] EndGetDALDARAAdvertImage(System.IAsyncResult result)
        {
            return base.Channel.EndGetDALDARAAdvertImage(result);
        }

        public string GetDALDARAModelIdConcat(string manufacturerId, DALDARACusCondition condition)
        {
            return base.Channel.GetDALDARAModelIdConcat(manufacturerId, condition);
        }

        public System.IAsyncResult BeginGetDALDARAModelIdConcat(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDALDARAModelIdConcat(manufacturerId, condition, callback, asyncState);
        }

        public string EndGetDALDARAModelIdConcat(System.IAsyncResult result)
        {
            return base.Channel.EndGetDALDARAModelIdConcat(result);
        }

        public SelviRioVinCodeContent[] GetDALDARAVinQuery(string manufacturerId, DALDARACusCondition condition)
        {
            return base.Channel.GetDALDARAVinQuery(manufacturerId, condition);
        }

        public System.IAsyncResult BeginGetDALDARAVinQuery(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDALDARAVinQuery(manufacturerId, condition, callback, asyncState);
        }

        public SelviRioVinCodeContent[] EndGetDALDARAVinQuery(System.IAsyncResult result)
        {
            return base.Channel.EndGetDALDARAVinQuery(result);
        }

        public DALDARAOriCarModel[] GetDALDARAOriCarModelList(string manufacturerId, DALDARACusCondition condition)
        {
            return base.Channel.GetDALDARAOriCarModelList(manufacturerId, condition);
        }

        public System.IAsyncResult BeginGetDALDARAOriCarModelList(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDALDARAOriCarModelList(manufacturerId, condition, callback, asyncState);
        }

        public DALDARAOriCarModel[] EndGetDALDARAOriCarModelList(System.IAsyncResult result)
        {
            return base.Channel.EndGetDALDARAOriCarModelList(result);
        }

        public DALDARATecPartModel[] GetDALDARATecpartList(string manufacturerId, DALDARACusCondition condition)
        {
            return base.Channel.GetDALDARATecpartList(manufacturerId, condition);
        }

        public System.IAsyncResult BeginGetDALDARATecpartList(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDALDARATecpartList(manufacturerId, condition, callback, asyncState);
        }

        public DALDARATecPartModel[] EndGetDALDARATecpartList(System.IAsyncResult result)
        {
            return base.Channel.EndGetDALDARATecpartList(result);
        }

        public DALDARACarBrandPartModel[] GetDALDARACarBrandPartList(string manufacturerId, DALDARACusCondition condition)
        {
            return base.Channel.GetDALDARACarBrandPartList(manufacturerId, condition);
        }

        public System.IAsyncResult BeginGetDALDARACarBrandPartList(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDALDARACarBrandPartList(manufacturerId, condition, callback, asyncState);
        }

        public DALDARACarBrandPartModel[] EndGetDALDARACarBrandPartList(System.IAsyncResult result)
        {
            return base.Channel.EndGetDALDARACarBrandPartList(result);
        }

        public BaseSeriesOrderModel[] GetDALDARASeriesOrderList(string manufacturerId)
        {
            return base.Channel.GetDALDARASeriesOrderList(manufacturerId);
        }

        public System.IAsyncResult BeginGetDALDARASeriesOrderList(string manufacturerId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDALDARASeriesOrderList(manufacturerId, callback, asyncState);
        }

        public BaseSeriesOrderModel[] EndGetDALDARASeriesOrderList(System.IAsyncResult result)
        {
            return base.Channel.EndGetDALDARASeriesOrderList(result);
        }

        public string GetDALDARAPartSpec(string manufacturerId, DALDARACusCondition condition)
        {
            return base.Channel.GetDALDARAPartSpec(manufacturerId, condition);
        }

        public System.IAsyncResult BeginGetDALDARAPartSpec(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDALDARAPartSpec(manufacturerId, condition, callback, asyncState);
        }

        public string EndGetDALDARAPartSpec(System.IAsyncResult result)
        {
            return base.Channel.EndGetDALDARAPartSpec(result);
        }

        public DaldaraDescModel[] GetDALDARADescList(string manufacturerId, DALDARACusCondition condition)
        {
            return base.Channel.GetDALDARADescList(manufacturerId, condition);
        }

        public System.IAsyncResult BeginGetDALDARADescList(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDALDARADescList(manufacturerId, condition, callback, asyncState);
        }

        public DaldaraDescModel[] EndGetDALDARADescList(System.IAsyncResult result)
        {
            return base.Channel.EndGetDALDARADescList(result);
        }

        public DaldaraNameExplainModel[] GetDALDARANameExplainList(string manufacturerId, DALDARACusCondition condition)
        {
            return base.Channel.GetDALDARANameExplainList(manufacturerId, condition);
        }

        public System.IAsyncResult BeginGetDALDARANameExplainList(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDALDARANameExplainList(manufacturerId, condition, callback, asyncState);
        }

        public DaldaraNameExplainModel[] EndGetDALDARANameExplainList(System.IAsyncResult result)
        {
            return base.Channel.EndGetDALDARANameExplainList(result);
        }


        public DALDARAAdCusModel[] GetCusBrandList(string manufacturerId)
        {
            return base.Channel.GetCusBrandList(manufacturerId);
        }

        public System.IAsyncResult BeginGetCusBrandList(string manufacturerId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetCusBrandList(manufacturerId, callback, asyncState);
        }

        public DALDARAAdCusModel[] EndGetCusBrandList(System.IAsyncResult result)
        {
            return base.Channel.EndGetCusBrandList(result);
        }

        public DALDARAAdCusModel[] GetCusSeriesList(string manufacturerId, string brandNum)
        {
            return base.Channel.GetCusSeriesList(manufacturerId, brandNum);
        }

        public System.IAsyncResult BeginGetCusSeriesList(string manufacturerId, string brandNum, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetCusSeriesList(manufacturerId, brandNum, callback, asyncState);
        }

        public DALDARAAdCusModel[] EndGetCusSeriesList(System.IAsyncResult result)
        {
            return base.Channel.EndGetCusSeriesList(result);
        }

        public DALDARAAdCusModel[] GetCusMainList(string manufacturerId, string brandNum, string grpId)
        {
            return base.Channel.GetCusMainList(manufacturerId, brandNum, grpId);
        }

        public System.IAsyncResult BeginGetCusMainList(string manufacturerId, string brandNum, string grpId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetCusMainList(manufacturerId, brandNum, grpId, callback, asyncState);
        }

        public DALDARAAdCusModel[] EndGetCusMainList(System.IAsyncResult result)
        {
            return base.Channel.EndGetCusMainList(result);
        }

        public DALDARAAdSubGroupModel[] GetCusSubList(string manufacturerId, string brandNum, string grpId, string mainCode)
        {
            return base.Channel.GetCusSubList(manufacturerId, brandNum, grpId, mainCode);
        }

        public System.IAsyncResult BeginGetCusSubList(string manufacturerId, string brandNum, string grpId, string mainCode, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetCusSubList(manufacturerId, brandNum, grpId, mainCode, callback, asyncState);
        }

        public DALDARAAdSubGroupModel[] EndGetCusSubList(System.IAsyncResult result)
        {
            return base.Channel.EndGetCusSubList(result);
        }

        public int AddAdItemCtrLog(AdItemCtrlogModel model)
        {
            return base.Channel.AddAdItemCtrLog(model);
        }

        public System.IAsyncResult BeginAddAdItemCtrLog(AdItemCtrlogModel model, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginAddAdItemCtrLog(model, callback, asyncState);
        }

        public int EndAddAdItemCtrLog(System.IAsyncResult result)
        {
            return base.Channel.EndAddAdItemCtrLog(result);
        }

        public DALDARAAdCusModel[] GetCusImageList(string manufacturerId, string brandNum, string grpId, string mainCode, string subCode)
        {
            return base.Channel.GetCusImageList(manufacturerId, brandNum, grpId, mainCode, subCode);
        }

        public System.IAsyncResult BeginGetCusImageList(string manufacturerId, string brandNum, string grpId, string mainCode, string subCode, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetCusImageList(manufacturerId, brandNum, grpId, mainCode, subCode, callback, asyncState);
        }

        public DALDARAAdCusModel[] EndGetCusImageList(System.IAsyncResult result)
        {
            return base.Channel.EndGetCusImageList(result);
        }

        public AdTempModel[] GetAdTempList()
        {
            return base.Channel.GetAdTempList();
        }

        public System.IAsyncResult BeginGetAdTempList(System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetAdTempList(callback, asyncState);
        }

        public AdTempModel[] EndGetAdTempList(System.IAsyncResult result)
        {
            return base.Channel.EndGetAdTempList(result);
        }

        public AdSaleNoModel[] GetSaleList(int companyCode, string projectCode, string areaCode, string manufacturerId)
        {
            return base.Channel.GetSaleList(companyCode, projectCode, areaCode, manufacturerId);
        }

        public System.IAsyncResult BeginGetSaleList(int companyCode, string projectCode, string areaCode, string manufacturerId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetSaleList(companyCode, projectCode, areaCode, manufacturerId, callback, asyncState);
        }

        public AdSaleNoModel[] EndGetSaleList(System.IAsyncResult result)
        {
            return base.Channel.EndGetSaleList(result);
        }

        public DALDARAAdSubGroupModel[] GetHisSaleList(string manufacturerId, string saleNo)
        {
            return base.Channel.GetHisSaleList(manufacturerId, saleNo);
        }

        public System.IAsyncResult BeginGetHisSaleList(string manufacturerId, string saleNo, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetHisSaleList(manufacturerId, saleNo, callback, asyncState);
        }

        public DALDARAAdSubGroupModel[] EndGetHisSaleList(System.IAsyncResult result)
        {
            return base.Channel.EndGetHisSaleList(result);
        }

        public SaleAndPayIdExtend CreateSaleAndPaySheet(AdSaleHeaderExtend model, AdSaleDetailsExtend[] details)
        {
            return base.Channel.CreateSaleAndPaySheet(model, details);
        }

        public System.IAsyncResult BeginCreateSaleAndPaySheet(AdSaleHeaderExtend model, AdSaleDetailsExtend[] details, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginCreateSaleAndPaySheet(model, details, callback, asyncState);
        }

        public SaleAndPayIdExtend EndCreateSaleAndPaySheet(System.IAsyncResult result)
        {
            return base.Channel.EndCreateSaleAndPaySheet(result);
        }

        public SaleAndPayIdExtend ReCreateSalePayNo(string saleNo)
        {
            return base.Channel.ReCreateSalePayNo(saleNo);
        }

        public System.IAsyncResult BeginReCreateSalePayNo(string saleNo, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginReCreateSalePayNo(saleNo, callback, asyncState);
        }

        public SaleAndPayIdExtend EndReCreateSalePayNo(System.IAsyncResult result)
        {
            return base.Channel.EndReCreateSalePayNo(result);
        }

        public SaleAndPayIdExtend CancelAdSaleOrder(string saleNo)
        {
            return base.Channel.CancelAdSaleOrder(saleNo);
        }

        public System.IAsyncResult BeginCancelAdSaleOrder(string saleNo, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginCancelAdSaleOrder(saleNo, callback, asyncState);
        }

        public SaleAndPayIdExtend EndCancelAdSaleOrder(System.IAsyncResult result)
        {
            return base.Channel.EndCancelAdSaleOrder(result);
        }

        public string GetAdPayState(string payId)
        {
            return base.Channel.GetAdPayState(payId);
        }

        public System.IAsyncResult BeginGetAdPayState(string payId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetAdPayState(payId, callback, asyncState);
        }

        public string EndGetAdPayState(System.IAsyncResult result)
        {
            return base.Channel.EndGetAdPayState(result);
        }

        public int ChangeAdPayState(string payId, string status, string payedNo)
        {
            return base.Channel.ChangeAdPayState(payId, status, payedNo);
        }

        public System.IAsyncResult BeginChangeAdPayState(string payId, string status, string payedNo, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginChangeAdPayState(payId, status, payedNo, callback, asyncState);
        }

        public int EndChangeAdPayState(System.IAsyncResult result)
        {
            return base.Channel.EndChangeAdPayState(result);
        }

        public byte[] GetAdImageData(string imagePath)
        {
            return base.Channel.GetAdImageData(imagePath);
        }

        public System.IAsyncResult BeginGetAdImageData(string imagePath, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetAdImageData(imagePath, callback, asyncState);
        }

        public byte[] EndGetAdImageData(System.IAsyncResult result)
        {
            return base.Channel.EndGetAdImageData(result);
        }


        #region 压缩相关的方法

        #region 车系品牌树
        public string GetDALDARAFactureBrandByCompress(string manufacturerId, DALDARACusCondition condition)
        {
            return base.Channel.GetDALDARAFactureBrandByCompress(manufacturerId, condition);
        }

        public System.IAsyncResult BeginGetDALDARAFactureBrandByCompress(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDALDARAFactureBrandByCompress(manufacturerId, condition, callback, asyncState);
        }

        public string EndGetDALDARAFactureBrandByCompress(System.IAsyncResult result)
        {
            return base.Channel.EndGetDALDARAFactureBrandByCompress(result);
        }

        #endregion

        #region 自定义车系查询页面
        public string GetDALDARACustomeFilterListByCompress(string manufacturerId, DALDARACusCondition condition)
        {
            return base.Channel.GetDALDARACustomeFilterListByCompress(manufacturerId, condition);
        }

        public System.IAsyncResult BeginGetDALDARACustomeFilterListByCompress(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDALDARACustomeFilterListByCompress(manufacturerId, condition, callback, asyncState);
        }

        public string EndGetDALDARACustomeFilterListByCompress(System.IAsyncResult result)
        {
            return base.Channel.EndGetDALDARACustomeFilterListByCompress(result);
        }

        #endregion

        #region 车系车型

        public string GetDALDARAModelExtendByCompress(string manufacturerId, DALDARACusCondition condition)
        {
            return base.Channel.GetDALDARAModelExtendByCompress(manufacturerId, condition);
        }

        public System.IAsyncResult BeginGetDALDARAModelExtendByCompress(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDALDARAModelExtendByCompress(manufacturerId, condition, callback, asyncState);
        }

        public string EndGetDALDARAModelExtendByCompress(System.IAsyncResult result)
        {
            return base.Channel.EndGetDALDARAModelExtendByCompress(result);
        }
        #endregion

        #region 查询结构(树结构)
        public string GetDALDARAMainSubGroupListByCompress(string manufacturerId, DALDARACusCondition condition)
        {
            return base.Channel.GetDALDARAMainSubGroupListByCompress(manufacturerId, condition);
        }

        public System.IAsyncResult BeginGetDALDARAMainSubGroupListByCompress(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDALDARAMainSubGroupListByCompress(manufacturerId, condition, callback, asyncState);
        }

        public string EndGetDALDARAMainSubGroupListByCompress(System.IAsyncResult result)
        {
            return base.Channel.EndGetDALDARAMainSubGroupListByCompress(result);
        }


        #endregion

        #region 替代件

        public string GetDALDARAReplacePartByCompress(string manufacturerId, DALDARACusCondition condition)
        {
            return base.Channel.GetDALDARAReplacePartByCompress(manufacturerId, condition);
        }

        public System.IAsyncResult BeginGetDALDARAReplacePartByCompress(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDALDARAReplacePartByCompress(manufacturerId, condition, callback, asyncState);
        }

        public string EndGetDALDARAReplacePartByCompress(System.IAsyncResult result)
        {
            return base.Channel.EndGetDALDARAReplacePartByCompress(result);
        }

        #endregion

        #region desc

        public string GetDALDARAExattrListByCompress(string manufacturerId, DALDARACusCondition condition)
        {
            return base.Channel.GetDALDARAExattrListByCompress(manufacturerId, condition);
        }

        public System.IAsyncResult BeginGetDALDARAExattrListByCompress(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDALDARAExattrListByCompress(manufacturerId, condition, callback, asyncState);
        }

        public string EndGetDALDARAExattrListByCompress(System.IAsyncResult result)
        {
            return base.Channel.EndGetDALDARAExattrListByCompress(result);
        }

        #endregion

        #region desc

        public string GetDALDARACatalogByCompress(string manufacturerId, DALDARACusCondition condition)
        {
            return base.Channel.GetDALDARACatalogByCompress(manufacturerId, condition);
        }

        public System.IAsyncResult BeginGetDALDARACatalogByCompress(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDALDARACatalogByCompress(manufacturerId, condition, callback, asyncState);
        }

        public string EndGetDALDARACatalogByCompress(System.IAsyncResult result)
        {
            return base.Channel.EndGetDALDARACatalogByCompress(result);
        }

        #endregion

        #region 车型配图v2

        public string GetDALDARAImageGroupVinListByCompress(string manufacturerId, DALDARACusCondition condition)
        {
            return base.Channel.GetDALDARAImageGroupVinListByCompress(manufacturerId, condition);
        }

        public System.IAsyncResult BeginGetDALDARAImageGroupVinListByCompress(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDALDARAImageGroupVinListByCompress(manufacturerId, condition, callback, asyncState);
        }

        public string EndGetDALDARAImageGroupVinListByCompress(System.IAsyncResult result)
        {
            return base.Channel.EndGetDALDARAImageGroupVinListByCompress(result);
        }

        #endregion

        #region 车型部件v2
        public string GetDALDARAImagePartVinListByCompress(string manufacturerId, DALDARACusCondition condition)
        {
            return base.Channel.GetDALDARAImagePartVinListByCompress(manufacturerId, condition);
        }

        public System.IAsyncResult BeginGetDALDARAImagePartVinListByCompress(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDALDARAImagePartVinListByCompress(manufacturerId, condition, callback, asyncState);
        }

        public string EndGetDALDARAImagePartVinListByCompress(System.IAsyncResult result)
        {
            return base.Channel.EndGetDALDARAImagePartVinListByCompress(result);
        }

        #endregion

        #region 配图v2
        public string GetDALDARACondVinListByCompress(string manufacturerId, DALDARACusCondition condition)
        {
            return base.Channel.GetDALDARACondVinListByCompress(manufacturerId, condition);
        }

        public System.IAsyncResult BeginGetDALDARACondVinListByCompress(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDALDARACondVinListByCompress(manufacturerId, condition, callback, asyncState);
        }

        public string EndGetDALDARACondVinListByCompress(System.IAsyncResult result)
        {
            return base.Channel.EndGetDALDARACondVinListByCompress(result);
        }
        #endregion

        #region Desc

        public string GetDALDARAPartsExattrListByCompress(string manufacturerId, DALDARACusCondition condition)
        {
            return base.Channel.GetDALDARAPartsExattrListByCompress(manufacturerId, condition);
        }

        public System.IAsyncResult BeginGetDALDARAPartsExattrListByCompress(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDALDARAPartsExattrListByCompress(manufacturerId, condition, callback, asyncState);
        }

        public string EndGetDALDARAPartsExattrListByCompress(System.IAsyncResult result)
        {
            return base.Channel.EndGetDALDARAPartsExattrListByCompress(result);
        }

        #endregion

        #region 价格查询
        public string GetDALDARABrandPriceListByCompress(string manufacturerId, DALDARACusCondition condition)
        {
            return base.Channel.GetDALDARABrandPriceListByCompress(manufacturerId, condition);
        }

        public System.IAsyncResult BeginGetDALDARABrandPriceListByCompress(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDALDARABrandPriceListByCompress(manufacturerId, condition, callback, asyncState);
        }

        public string EndGetDALDARABrandPriceListByCompress(System.IAsyncResult result)
        {
            return base.Channel.EndGetDALDARABrandPriceListByCompress(result);
        }

        public string GetDALDARA4SPriceListByCompress(string manufacturerId, DALDARACusCondition condition)
        {
            return base.Channel.GetDALDARA4SPriceListByCompress(manufacturerId, condition);
        }

        public System.IAsyncResult BeginGetDALDARA4SPriceListByCompress(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDALDARA4SPriceListByCompress(manufacturerId, condition, callback, asyncState);
        }

        public string EndGetDALDARA4SPriceListByCompress(System.IAsyncResult result)
        {
            return base.Channel.EndGetDALDARA4SPriceListByCompress(result);
        }
        #endregion

        #region 替换关系
        public string GetDALDARAReplaceListByCompress(string manufacturerId, DALDARACusCondition condition)
        {
            return base.Channel.GetDALDARAReplaceListByCompress(manufacturerId, condition);
        }

        public System.IAsyncResult BeginGetDALDARAReplaceListByCompress(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDALDARAReplaceListByCompress(manufacturerId, condition, callback, asyncState);
        }

        public string EndGetDALDARAReplaceListByCompress(System.IAsyncResult result)
        {
            return base.Channel.EndGetDALDARAReplaceListByCompress(result);
        }
        #endregion

        #region VIN码查询 压缩返回
        public string GetDALDARAVinQueryByCompress(string manufacturerId, DALDARACusCondition condition)
        {
            return base.Channel.GetDALDARAVinQueryByCompress(manufacturerId, condition);
        }

        public System.IAsyncResult BeginGetDALDARAVinQueryByCompress(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDALDARAVinQueryByCompress(manufacturerId, condition, callback, asyncState);
        }

        public string EndGetDALDARAVinQueryByCompress(System.IAsyncResult result)
        {
            return base.Channel.EndGetDALDARAVinQueryByCompress(result);
        }
        #endregion


        #region 车型明细
        public string GetDALDARAOriCarModelListByCompress(string manufacturerId, DALDARACusCondition condition)
        {
            return base.Channel.GetDALDARAOriCarModelListByCompress(manufacturerId, condition);
        }

        public System.IAsyncResult BeginGetDALDARAOriCarModelListByCompress(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDALDARAOriCarModelListByCompress(manufacturerId, condition, callback, asyncState);
        }

        public string EndGetDALDARAOriCarModelListByCompress(System.IAsyncResult result)
        {
            return base.Channel.EndGetDALDARAOriCarModelListByCompress(result);
        }
        #endregion

        #region 技术参数
        public string GetDALDARATecpartListByCompress(string manufacturerId, DALDARACusCondition condition)
        {
            return base.Channel.GetDALDARATecpartListByCompress(manufacturerId, condition);
        }

        public System.IAsyncResult BeginGetDALDARATecpartListByCompress(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDALDARATecpartListByCompress(manufacturerId, condition, callback, asyncState);
        }

        public string EndGetDALDARATecpartListByCompress(System.IAsyncResult result)
        {
            return base.Channel.EndGetDALDARATecpartListByCompress(result);
        }
        #endregion

        #region 车型明细详细信息
        public string GetDALDARACarBrandPartListByCompress(string manufacturerId, DALDARACusCondition condition)
        {
            return base.Channel.GetDALDARACarBrandPartListByCompress(manufacturerId, condition);
        }

        public System.IAsyncResult BeginGetDALDARACarBrandPartListByCompress(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDALDARACarBrandPartListByCompress(manufacturerId, condition, callback, asyncState);
        }

        public string EndGetDALDARACarBrandPartListByCompress(System.IAsyncResult result)
        {
            return base.Channel.EndGetDALDARACarBrandPartListByCompress(result);
        }
        #endregion

        #region 车系常用查询
        public string GetDALDARASeriesOrderListByCompress(string manufacturerId)
        {
            return base.Channel.GetDALDARASeriesOrderListByCompress(manufacturerId);
        }

        public System.IAsyncResult BeginGetDALDARASeriesOrderListByCompress(string manufacturerId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDALDARASeriesOrderListByCompress(manufacturerId, callback, asyncState);
        }

        public string EndGetDALDARASeriesOrderListByCompress(System.IAsyncResult result)
        {
            return base.Channel.EndGetDALDARASeriesOrderListByCompress(result);
        }
        #endregion
        #region Desc
        public string GetDALDARADescListByCompress(string manufacturerId, DALDARACusCondition condition)
        {
            return base.Channel.GetDALDARADescListByCompress(manufacturerId, condition);
        }

        public System.IAsyncResult BeginGetDALDARADescListByCompress(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDALDARADescListByCompress(manufacturerId, condition, callback, asyncState);
        }

        public string EndGetDALDARADescListByCompress(System.IAsyncResult result)
        {
            return base.Channel.EndGetDALDARADescListByCompress(result);
        }

        #endregion

        #region NameExplain
        public string GetDALDARANameExplainListByCompress(string manufacturerId, DALDARACusCondition condition)
        {
            return base.Channel.GetDALDARANameExplainListByCompress(manufacturerId, condition);
        }

        public System.IAsyncResult BeginGetDALDARANameExplainListByCompress(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDALDARANameExplainListByCompress(manufacturerId, condition, callback, asyncState);
        }

        public string EndGetDALDARANameExplainListByCompress(System.IAsyncResult result)
        {
            return base.Channel.EndGetDALDARANameExplainListByCompress(result);
        }
        #endregion


        #region 广告助手
        public string GetCusBrandListByCompress(string manufacturerId)
        {
            return base.Channel.GetCusBrandListByCompress(manufacturerId);
        }

        public System.IAsyncResult BeginGetCusBrandListByCompress(string manufacturerId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetCusBrandListByCompress(manufacturerId, callback, asyncState);
        }

        public string EndGetCusBrandListByCompress(System.IAsyncResult result)
        {
            return base.Channel.EndGetCusBrandListByCompress(result);
        }

        public string GetCusSeriesListByCompress(string manufacturerId, string brandNum)
        {
            return base.Channel.GetCusSeriesListByCompress(manufacturerId, brandNum);
        }

        public System.IAsyncResult BeginGetCusSeriesListByCompress(string manufacturerId, string brandNum, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetCusSeriesListByCompress(manufacturerId, brandNum, callback, asyncState);
        }

        public string EndGetCusSeriesListByCompress(System.IAsyncResult result)
        {
            return base.Channel.EndGetCusSeriesListByCompress(result);
        }

        public string GetCusMainListByCompress(string manufacturerId, string brandNum, string grpId)
        {
            return base.Channel.GetCusMainListByCompress(manufacturerId, brandNum, grpId);
        }

        public System.IAsyncResult BeginGetCusMainListByCompress(string manufacturerId, string brandNum, string grpId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetCusMainListByCompress(manufacturerId, brandNum, grpId, callback, asyncState);
        }

        public string EndGetCusMainListByCompress(System.IAsyncResult result)
        {
            return base.Channel.EndGetCusMainListByCompress(result);
        }

        public string GetCusSubListByCompress(string manufacturerId, string brandNum, string grpId, string mainCode)
        {
            return base.Channel.GetCusSubListByCompress(manufacturerId, brandNum, grpId, mainCode);
        }

        public System.IAsyncResult BeginGetCusSubListByCompress(string manufacturerId, string brandNum, string grpId, string mainCode, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetCusSubListByCompress(manufacturerId, brandNum, grpId, mainCode, callback, asyncState);
        }

        public string EndGetCusSubListByCompress(System.IAsyncResult result)
        {
            return base.Channel.EndGetCusSubListByCompress(result);
        }

        public string GetCusImageListByCompress(string manufacturerId, string brandNum, string grpId, string mainCode, string subCode)
        {
            return base.Channel.GetCusImageListByCompress(manufacturerId, brandNum, grpId, mainCode, subCode);
        }

        public System.IAsyncResult BeginGetCusImageListByCompress(string manufacturerId, string brandNum, string grpId, string mainCode, string subCode, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetCusImageListByCompress(manufacturerId, brandNum, grpId, mainCode, subCode, callback, asyncState);
        }

        public string EndGetCusImageListByCompress(System.IAsyncResult result)
        {
            return base.Channel.EndGetCusImageListByCompress(result);
        }
        #endregion

        public string GetParametersByCompress()
        {
            return base.Channel.GetParametersByCompress();
        }

        public System.IAsyncResult BeginGetParametersByCompress(System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetParametersByCompress(callback, asyncState);
        }

        public string EndGetParametersByCompress(System.IAsyncResult result)
        {
            return base.Channel.EndGetParametersByCompress(result);
        }

        public string GetFacMapList(string facNum)
        {
            return base.Channel.GetFacMapList(facNum);
        }

        public System.IAsyncResult BeginGetFacMapList(string facNum, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetFacMapList(facNum, callback, asyncState);
        }

        public string EndGetFacMapList(System.IAsyncResult result)
        {
            return base.Channel.EndGetFacMapList(result);
        }

        public string GetAdTempListByCompress()
        {
            return base.Channel.GetAdTempListByCompress();
        }

        public System.IAsyncResult BeginGetAdTempListByCompress(System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetAdTempListByCompress(callback, asyncState);
        }

        public string EndGetAdTempListByCompress(System.IAsyncResult result)
        {
            return base.Channel.EndGetAdTempListByCompress(result);
        }

        public string GetSaleListByCompress(int companyCode, string projectCode, string areaCode, string manufacturerId)
        {
            return base.Channel.GetSaleListByCompress(companyCode, projectCode, areaCode, manufacturerId);
        }

        public System.IAsyncResult BeginGetSaleListByCompress(int companyCode, string projectCode, string areaCode, string manufacturerId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetSaleListByCompress(companyCode, projectCode, areaCode, manufacturerId, callback, asyncState);
        }

        public string EndGetSaleListByCompress(System.IAsyncResult result)
        {
            return base.Channel.EndGetSaleListByCompress(result);
        }

        public string GetHisSaleListByCompress(string manufacturerId, string saleNo)
        {
            return base.Channel.GetHisSaleListByCompress(manufacturerId, saleNo);
        }

        public System.IAsyncResult BeginGetHisSaleListByCompress(string manufacturerId, string saleNo, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetHisSaleListByCompress(manufacturerId, saleNo, callback, asyncState);
        }

        public string EndGetHisSaleListByCompress(System.IAsyncResult result)
        {
            return base.Channel.EndGetHisSaleListByCompress(result);
        }

        public string GetFilterLenListCompress(DALDARACusCondition condition)
        {
            return base.Channel.GetFilterLenListCompress(condition);
        }

        public System.IAsyncResult BeginGetFilterLenListCompress(DALDARACusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetFilterLenListCompress(condition, callback, asyncState);
        }

        public string EndGetFilterLenListCompress(System.IAsyncResult result)
        {
            return base.Channel.EndGetFilterLenListCompress(result);
        }

        public string GetGetDALDARAVinDescListCompress(string manufacturerId, DALDARACusCondition condition)
        {
            return base.Channel.GetGetDALDARAVinDescListCompress(manufacturerId, condition);
        }

        public System.IAsyncResult BeginGetGetDALDARAVinDescListCompress(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetGetDALDARAVinDescListCompress(manufacturerId, condition, callback, asyncState);
        }

        public string EndGetGetDALDARAVinDescListCompress(System.IAsyncResult result)
        {
            return base.Channel.EndGetGetDALDARAVinDescListCompress(result);
        }

        public VersionModel[] GetManuVersion(BaseCondition condition)
        {
            return base.Channel.GetManuVersion(condition);
        }

        public System.IAsyncResult BeginGetManuVersion(BaseCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetManuVersion(condition, callback, asyncState);
        }

        public VersionModel[] EndGetManuVersion(System.IAsyncResult result)
        {
            return base.Channel.EndGetManuVersion(result);
        }

        public string GetDALDARAPartGroupFilterListCompress(string sysId)
        {
            return base.Channel.GetDALDARAPartGroupFilterListCompress(sysId);
        }

        public System.IAsyncResult BeginGetDALDARAPartGroupFilterListCompress(string sysId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDALDARAPartGroupFilterListCompress(sysId, callback, asyncState);
        }

        public string EndGetDALDARAPartGroupFilterListCompress(System.IAsyncResult result)
        {
            return base.Channel.EndGetDALDARAPartGroupFilterListCompress(result);
        }

        #region 真实图片

        /// <summary>
        /// 获取真实数据
        /// </summary>
        public string GetQCJAPCRealImage(string manufacturerId, DALDARACusCondition condition)
        {
            return base.Channel.GetQCJAPCRealImage(manufacturerId, condition);
        }

        public System.IAsyncResult BeginGetQCJAPCRealImage(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetQCJAPCRealImage(manufacturerId, condition, callback, asyncState);
        }

        public string EndGetQCJAPCRealImage(System.IAsyncResult result)
        {
            return base.Channel.EndGetQCJAPCRealImage(result);
        }
        #endregion
        #endregion
    }
}
