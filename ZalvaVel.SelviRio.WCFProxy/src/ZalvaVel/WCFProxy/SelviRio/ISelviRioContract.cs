#pragma warning disable 1591

namespace ZalvaVel.WCFProxy.SelviRio {
    
    
    /// <summary>
    ///SelviRio Interface
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ZalvaVel.WCFProxy.SelviRio.ISelviRioContract")]
    public interface ISelviRioContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetDALDARAFactureBrand", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARAFactureBrandResponse")]
        DALDARAFactureBrandExtend[] GetDALDARAFactureBrand(string manufacturerId, DALDARACusCondition condition);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetDALDARAFactureBrand", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARAFactureBrandResponse")]
        System.IAsyncResult BeginGetDALDARAFactureBrand(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState);
        
        DALDARAFactureBrandExtend[] EndGetDALDARAFactureBrand(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetDALDARACustomeFilterList", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARACustomeFilterListResponse")]
        DALDARACustomeFilterModel[] GetDALDARACustomeFilterList(string manufacturerId, DALDARACusCondition condition);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetDALDARACustomeFilterList", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARACustomeFilterListResponse")]
        System.IAsyncResult BeginGetDALDARACustomeFilterList(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState);
        
        DALDARACustomeFilterModel[] EndGetDALDARACustomeFilterList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetDALDARAModelExtend", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARAModelExtendResponse")]
        DALDARAModelExtend[] GetDALDARAModelExtend(string manufacturerId, DALDARACusCondition condition);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetDALDARAModelExtend", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARAModelExtendResponse")]
        System.IAsyncResult BeginGetDALDARAModelExtend(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState);
        
        DALDARAModelExtend[] EndGetDALDARAModelExtend(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetDALDARAModelCount", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARAModelCountResponse")]
        int GetDALDARAModelCount(string manufacturerId, int pageSize, DALDARACusCondition condition);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetDALDARAModelCount", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARAModelCountResponse")]
        System.IAsyncResult BeginGetDALDARAModelCount(string manufacturerId, int pageSize, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState);
        
        int EndGetDALDARAModelCount(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetDALDARAMainSubGroupList", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARAMainSubGroupListResponse")]
        DALDARACustomeFilterModel[] GetDALDARAMainSubGroupList(string manufacturerId, DALDARACusCondition condition);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetDALDARAMainSubGroupList", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARAMainSubGroupListResponse")]
        System.IAsyncResult BeginGetDALDARAMainSubGroupList(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState);
        
        DALDARACustomeFilterModel[] EndGetDALDARAMainSubGroupList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetDALDARAImage", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARAImageResponse")]
        byte[] GetDALDARAImage(int imgFlg, string manufacturerId, string imgName, string imgAdd);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetDALDARAImage", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARAImageResponse")]
        System.IAsyncResult BeginGetDALDARAImage(int imgFlg, string manufacturerId, string imgName, string imgAdd, System.AsyncCallback callback, object asyncState);
        
        byte[] EndGetDALDARAImage(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetDALDARAReplacePart", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARAReplacePartResponse")]
        DALDARAReplacePartModel[] GetDALDARAReplacePart(string manufacturerId, DALDARACusCondition condition);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetDALDARAReplacePart", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARAReplacePartResponse")]
        System.IAsyncResult BeginGetDALDARAReplacePart(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState);
        
        DALDARAReplacePartModel[] EndGetDALDARAReplacePart(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetDALDARAExattrList", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARAExattrListResponse")]
        DALDARAExattrModel[] GetDALDARAExattrList(string manufacturerId, DALDARACusCondition condition);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetDALDARAExattrList", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARAExattrListResponse")]
        System.IAsyncResult BeginGetDALDARAExattrList(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState);
        
        DALDARAExattrModel[] EndGetDALDARAExattrList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetDALDARACatalog", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARACatalogResponse")]
        DALDARASelSeriesModel[] GetDALDARACatalog(string manufacturerId, DALDARACusCondition condition);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetDALDARACatalog", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARACatalogResponse")]
        System.IAsyncResult BeginGetDALDARACatalog(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState);
        
        DALDARASelSeriesModel[] EndGetDALDARACatalog(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetDALDARAImageGroupVinList", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARAImageGroupVinListResponse")]
        DALDARAImageGroupModel[] GetDALDARAImageGroupVinList(string manufacturerId, DALDARACusCondition condition);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetDALDARAImageGroupVinList", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARAImageGroupVinListResponse")]
        System.IAsyncResult BeginGetDALDARAImageGroupVinList(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState);
        
        DALDARAImageGroupModel[] EndGetDALDARAImageGroupVinList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetDALDARAImagePartVinList", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARAImagePartVinListResponse")]
        DALDARAImagePartModel[] GetDALDARAImagePartVinList(string manufacturerId, DALDARACusCondition condition);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetDALDARAImagePartVinList", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARAImagePartVinListResponse")]
        System.IAsyncResult BeginGetDALDARAImagePartVinList(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState);
        
        DALDARAImagePartModel[] EndGetDALDARAImagePartVinList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetDALDARACondVinList", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARACondVinListResponse")]
        DALDARAImageGroupModel[] GetDALDARACondVinList(string manufacturerId, DALDARACusCondition condition);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetDALDARACondVinList", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARACondVinListResponse")]
        System.IAsyncResult BeginGetDALDARACondVinList(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState);
        
        DALDARAImageGroupModel[] EndGetDALDARACondVinList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetDALDARAPartsExattrList", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARAPartsExattrListResponse")]
        DALDARAPartsExattrModel[] GetDALDARAPartsExattrList(string manufacturerId, DALDARACusCondition condition);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetDALDARAPartsExattrList", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARAPartsExattrListResponse")]
        System.IAsyncResult BeginGetDALDARAPartsExattrList(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState);
        
        DALDARAPartsExattrModel[] EndGetDALDARAPartsExattrList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetDALDARABrandPriceList", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARABrandPriceListResponse")]
        DALDARABrandPriceSvModel[] GetDALDARABrandPriceList(string manufacturerId, DALDARACusCondition condition);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetDALDARABrandPriceList", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARABrandPriceListResponse")]
        System.IAsyncResult BeginGetDALDARABrandPriceList(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState);
        
        DALDARABrandPriceSvModel[] EndGetDALDARABrandPriceList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetDALDARA4SPriceList", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARA4SPriceListResponse")]
        DALDARAPriceFor4SSvModel[] GetDALDARA4SPriceList(string manufacturerId, DALDARACusCondition condition);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetDALDARA4SPriceList", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARA4SPriceListResponse")]
        System.IAsyncResult BeginGetDALDARA4SPriceList(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState);
        
        DALDARAPriceFor4SSvModel[] EndGetDALDARA4SPriceList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetDALDARAReplaceList", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARAReplaceListResponse")]
        DALDARAReplacePartSvModel[] GetDALDARAReplaceList(string manufacturerId, DALDARACusCondition condition);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetDALDARAReplaceList", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARAReplaceListResponse")]
        System.IAsyncResult BeginGetDALDARAReplaceList(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState);
        
        DALDARAReplacePartSvModel[] EndGetDALDARAReplaceList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetSelviRioAdvert", ReplyAction="http://tempuri.org/ISelviRioContract/GetSelviRioAdvertResponse")]
        SelviRioAdvertModel GetSelviRioAdvert(string manufacturerId, DALDARACusCondition condition);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetSelviRioAdvert", ReplyAction="http://tempuri.org/ISelviRioContract/GetSelviRioAdvertResponse")]
        System.IAsyncResult BeginGetSelviRioAdvert(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState);
        
        SelviRioAdvertModel EndGetSelviRioAdvert(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetDALDARAAdvertImage", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARAAdvertImageResponse")]
        byte[] GetDALDARAAdvertImage(string imgName, string imgAdd);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetDALDARAAdvertImage", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARAAdvertImageResponse")]
        System.IAsyncResult BeginGetDALDARAAdvertImage(string imgName, string imgAdd, System.AsyncCallback callback, object asyncState);
        
        byte[] EndGetDALDARAAdvertImage(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetDALDARAModelIdConcat", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARAModelIdConcatResponse")]
        string GetDALDARAModelIdConcat(string manufacturerId, DALDARACusCondition condition);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetDALDARAModelIdConcat", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARAModelIdConcatResponse")]
        System.IAsyncResult BeginGetDALDARAModelIdConcat(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState);
        
        string EndGetDALDARAModelIdConcat(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetDALDARAVinQuery", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARAVinQueryResponse")]
        ZalvaVel.WCFProxy.SelviRio.SelviRioVinCodeContent[] GetDALDARAVinQuery(string manufacturerId, DALDARACusCondition condition);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetDALDARAVinQuery", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARAVinQueryResponse")]
        System.IAsyncResult BeginGetDALDARAVinQuery(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState);
        
        ZalvaVel.WCFProxy.SelviRio.SelviRioVinCodeContent[] EndGetDALDARAVinQuery(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetDALDARAOriCarModelList", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARAOriCarModelListResponse")]
        DALDARAOriCarModel[] GetDALDARAOriCarModelList(string manufacturerId, DALDARACusCondition condition);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetDALDARAOriCarModelList", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARAOriCarModelListResponse")]
        System.IAsyncResult BeginGetDALDARAOriCarModelList(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState);
        
        DALDARAOriCarModel[] EndGetDALDARAOriCarModelList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetDALDARATecpartList", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARATecpartListResponse")]
        DALDARATecPartModel[] GetDALDARATecpartList(string manufacturerId, DALDARACusCondition condition);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetDALDARATecpartList", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARATecpartListResponse")]
        System.IAsyncResult BeginGetDALDARATecpartList(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState);
        
        DALDARATecPartModel[] EndGetDALDARATecpartList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetDALDARACarBrandPartList", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARACarBrandPartListResponse")]
        DALDARACarBrandPartModel[] GetDALDARACarBrandPartList(string manufacturerId, DALDARACusCondition condition);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetDALDARACarBrandPartList", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARACarBrandPartListResponse")]
        System.IAsyncResult BeginGetDALDARACarBrandPartList(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState);
        
        DALDARACarBrandPartModel[] EndGetDALDARACarBrandPartList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetDALDARASeriesOrderList", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARASeriesOrderListResponse")]
        BaseSeriesOrderModel[] GetDALDARASeriesOrderList(string manufacturerId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetDALDARASeriesOrderList", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARASeriesOrderListResponse")]
        System.IAsyncResult BeginGetDALDARASeriesOrderList(string manufacturerId, System.AsyncCallback callback, object asyncState);
        
        BaseSeriesOrderModel[] EndGetDALDARASeriesOrderList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetDALDARAPartSpec", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARAPartSpecResponse")]
        string GetDALDARAPartSpec(string manufacturerId, DALDARACusCondition condition);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetDALDARAPartSpec", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARAPartSpecResponse")]
        System.IAsyncResult BeginGetDALDARAPartSpec(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState);
        
        string EndGetDALDARAPartSpec(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetDALDARADescList", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARADescListResponse")]
        DaldaraDescModel[] GetDALDARADescList(string manufacturerId, DALDARACusCondition condition);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetDALDARADescList", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARADescListResponse")]
        System.IAsyncResult BeginGetDALDARADescList(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState);
        
        DaldaraDescModel[] EndGetDALDARADescList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetDALDARANameExplainList", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARANameExplainListResponse")]
        DaldaraNameExplainModel[] GetDALDARANameExplainList(string manufacturerId, DALDARACusCondition condition);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetDALDARANameExplainList", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARANameExplainListResponse")]
        System.IAsyncResult BeginGetDALDARANameExplainList(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState);
        
        DaldaraNameExplainModel[] EndGetDALDARANameExplainList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetCusBrandList", ReplyAction="http://tempuri.org/ISelviRioContract/GetCusBrandListResponse")]
        DALDARAAdCusModel[] GetCusBrandList(string manufacturerId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetCusBrandList", ReplyAction="http://tempuri.org/ISelviRioContract/GetCusBrandListResponse")]
        System.IAsyncResult BeginGetCusBrandList(string manufacturerId, System.AsyncCallback callback, object asyncState);
        
        DALDARAAdCusModel[] EndGetCusBrandList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetCusSeriesList", ReplyAction="http://tempuri.org/ISelviRioContract/GetCusSeriesListResponse")]
        DALDARAAdCusModel[] GetCusSeriesList(string manufacturerId, string brandNum);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetCusSeriesList", ReplyAction="http://tempuri.org/ISelviRioContract/GetCusSeriesListResponse")]
        System.IAsyncResult BeginGetCusSeriesList(string manufacturerId, string brandNum, System.AsyncCallback callback, object asyncState);
        
        DALDARAAdCusModel[] EndGetCusSeriesList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetCusMainList", ReplyAction="http://tempuri.org/ISelviRioContract/GetCusMainListResponse")]
        DALDARAAdCusModel[] GetCusMainList(string manufacturerId, string brandNum, string grpId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetCusMainList", ReplyAction="http://tempuri.org/ISelviRioContract/GetCusMainListResponse")]
        System.IAsyncResult BeginGetCusMainList(string manufacturerId, string brandNum, string grpId, System.AsyncCallback callback, object asyncState);
        
        DALDARAAdCusModel[] EndGetCusMainList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetCusSubList", ReplyAction="http://tempuri.org/ISelviRioContract/GetCusSubListResponse")]
        DALDARAAdSubGroupModel[] GetCusSubList(string manufacturerId, string brandNum, string grpId, string mainCode);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetCusSubList", ReplyAction="http://tempuri.org/ISelviRioContract/GetCusSubListResponse")]
        System.IAsyncResult BeginGetCusSubList(string manufacturerId, string brandNum, string grpId, string mainCode, System.AsyncCallback callback, object asyncState);
        
        DALDARAAdSubGroupModel[] EndGetCusSubList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/AddAdItemCtrLog", ReplyAction="http://tempuri.org/ISelviRioContract/AddAdItemCtrLogResponse")]
        int AddAdItemCtrLog(AdItemCtrlogModel model);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/AddAdItemCtrLog", ReplyAction="http://tempuri.org/ISelviRioContract/AddAdItemCtrLogResponse")]
        System.IAsyncResult BeginAddAdItemCtrLog(AdItemCtrlogModel model, System.AsyncCallback callback, object asyncState);
        
        int EndAddAdItemCtrLog(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetCusImageList", ReplyAction="http://tempuri.org/ISelviRioContract/GetCusImageListResponse")]
        DALDARAAdCusModel[] GetCusImageList(string manufacturerId, string brandNum, string grpId, string mainCode, string subCode);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetCusImageList", ReplyAction="http://tempuri.org/ISelviRioContract/GetCusImageListResponse")]
        System.IAsyncResult BeginGetCusImageList(string manufacturerId, string brandNum, string grpId, string mainCode, string subCode, System.AsyncCallback callback, object asyncState);
        
        DALDARAAdCusModel[] EndGetCusImageList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetAdTempList", ReplyAction="http://tempuri.org/ISelviRioContract/GetAdTempListResponse")]
        AdTempModel[] GetAdTempList();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetAdTempList", ReplyAction="http://tempuri.org/ISelviRioContract/GetAdTempListResponse")]
        System.IAsyncResult BeginGetAdTempList(System.AsyncCallback callback, object asyncState);
        
        AdTempModel[] EndGetAdTempList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetSaleList", ReplyAction="http://tempuri.org/ISelviRioContract/GetSaleListResponse")]
        AdSaleNoModel[] GetSaleList(int companyCode, string projectCode, string areaCode, string manufacturerId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetSaleList", ReplyAction="http://tempuri.org/ISelviRioContract/GetSaleListResponse")]
        System.IAsyncResult BeginGetSaleList(int companyCode, string projectCode, string areaCode, string manufacturerId, System.AsyncCallback callback, object asyncState);
        
        AdSaleNoModel[] EndGetSaleList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetHisSaleList", ReplyAction="http://tempuri.org/ISelviRioContract/GetHisSaleListResponse")]
        DALDARAAdSubGroupModel[] GetHisSaleList(string manufacturerId, string saleNo);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetHisSaleList", ReplyAction="http://tempuri.org/ISelviRioContract/GetHisSaleListResponse")]
        System.IAsyncResult BeginGetHisSaleList(string manufacturerId, string saleNo, System.AsyncCallback callback, object asyncState);
        
        DALDARAAdSubGroupModel[] EndGetHisSaleList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/CreateSaleAndPaySheet", ReplyAction="http://tempuri.org/ISelviRioContract/CreateSaleAndPaySheetResponse")]
        SaleAndPayIdExtend CreateSaleAndPaySheet(AdSaleHeaderExtend model, AdSaleDetailsExtend[] details);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/CreateSaleAndPaySheet", ReplyAction="http://tempuri.org/ISelviRioContract/CreateSaleAndPaySheetResponse")]
        System.IAsyncResult BeginCreateSaleAndPaySheet(AdSaleHeaderExtend model, AdSaleDetailsExtend[] details, System.AsyncCallback callback, object asyncState);
        
        SaleAndPayIdExtend EndCreateSaleAndPaySheet(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/ReCreateSalePayNo", ReplyAction="http://tempuri.org/ISelviRioContract/ReCreateSalePayNoResponse")]
        SaleAndPayIdExtend ReCreateSalePayNo(string saleNo);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/ReCreateSalePayNo", ReplyAction="http://tempuri.org/ISelviRioContract/ReCreateSalePayNoResponse")]
        System.IAsyncResult BeginReCreateSalePayNo(string saleNo, System.AsyncCallback callback, object asyncState);
        
        SaleAndPayIdExtend EndReCreateSalePayNo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/CancelAdSaleOrder", ReplyAction="http://tempuri.org/ISelviRioContract/CancelAdSaleOrderResponse")]
        SaleAndPayIdExtend CancelAdSaleOrder(string saleNo);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/CancelAdSaleOrder", ReplyAction="http://tempuri.org/ISelviRioContract/CancelAdSaleOrderResponse")]
        System.IAsyncResult BeginCancelAdSaleOrder(string saleNo, System.AsyncCallback callback, object asyncState);
        
        SaleAndPayIdExtend EndCancelAdSaleOrder(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetAdPayState", ReplyAction="http://tempuri.org/ISelviRioContract/GetAdPayStateResponse")]
        string GetAdPayState(string payId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetAdPayState", ReplyAction="http://tempuri.org/ISelviRioContract/GetAdPayStateResponse")]
        System.IAsyncResult BeginGetAdPayState(string payId, System.AsyncCallback callback, object asyncState);
        
        string EndGetAdPayState(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/ChangeAdPayState", ReplyAction="http://tempuri.org/ISelviRioContract/ChangeAdPayStateResponse")]
        int ChangeAdPayState(string payId, string status, string payedNo);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/ChangeAdPayState", ReplyAction="http://tempuri.org/ISelviRioContract/ChangeAdPayStateResponse")]
        System.IAsyncResult BeginChangeAdPayState(string payId, string status, string payedNo, System.AsyncCallback callback, object asyncState);
        
        int EndChangeAdPayState(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetAdImageData", ReplyAction="http://tempuri.org/ISelviRioContract/GetAdImageDataResponse")]
        byte[] GetAdImageData(string imagePath);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetAdImageData", ReplyAction="http://tempuri.org/ISelviRioContract/GetAdImageDataResponse")]
        System.IAsyncResult BeginGetAdImageData(string imagePath, System.AsyncCallback callback, object asyncState);
        
        byte[] EndGetAdImageData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetDALDARAFactureBrandByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARAFactureBrandByCompressResponse")]
        string GetDALDARAFactureBrandByCompress(string manufacturerId, DALDARACusCondition condition);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetDALDARAFactureBrandByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARAFactureBrandByCompressResponse")]
        System.IAsyncResult BeginGetDALDARAFactureBrandByCompress(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState);
        
        string EndGetDALDARAFactureBrandByCompress(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetDALDARACustomeFilterListByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARACustomeFilterListByCompressResponse")]
        string GetDALDARACustomeFilterListByCompress(string manufacturerId, DALDARACusCondition condition);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetDALDARACustomeFilterListByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARACustomeFilterListByCompressResponse")]
        System.IAsyncResult BeginGetDALDARACustomeFilterListByCompress(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState);
        
        string EndGetDALDARACustomeFilterListByCompress(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetDALDARAModelExtendByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARAModelExtendByCompressResponse")]
        string GetDALDARAModelExtendByCompress(string manufacturerId, DALDARACusCondition condition);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetDALDARAModelExtendByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARAModelExtendByCompressResponse")]
        System.IAsyncResult BeginGetDALDARAModelExtendByCompress(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState);
        
        string EndGetDALDARAModelExtendByCompress(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetDALDARAMainSubGroupListByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARAMainSubGroupListByCompressResponse")]
        string GetDALDARAMainSubGroupListByCompress(string manufacturerId, DALDARACusCondition condition);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetDALDARAMainSubGroupListByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARAMainSubGroupListByCompressResponse")]
        System.IAsyncResult BeginGetDALDARAMainSubGroupListByCompress(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState);
        
        string EndGetDALDARAMainSubGroupListByCompress(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetDALDARAReplacePartByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARAReplacePartByCompressResponse")]
        string GetDALDARAReplacePartByCompress(string manufacturerId, DALDARACusCondition condition);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetDALDARAReplacePartByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARAReplacePartByCompressResponse")]
        System.IAsyncResult BeginGetDALDARAReplacePartByCompress(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState);
        
        string EndGetDALDARAReplacePartByCompress(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetDALDARAExattrListByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARAExattrListByCompressResponse")]
        string GetDALDARAExattrListByCompress(string manufacturerId, DALDARACusCondition condition);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetDALDARAExattrListByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARAExattrListByCompressResponse")]
        System.IAsyncResult BeginGetDALDARAExattrListByCompress(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState);
        
        string EndGetDALDARAExattrListByCompress(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetDALDARACatalogByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARACatalogByCompressResponse")]
        string GetDALDARACatalogByCompress(string manufacturerId, DALDARACusCondition condition);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetDALDARACatalogByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARACatalogByCompressResponse")]
        System.IAsyncResult BeginGetDALDARACatalogByCompress(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState);
        
        string EndGetDALDARACatalogByCompress(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetDALDARAImageGroupVinListByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARAImageGroupVinListByCompressResponse")]
        string GetDALDARAImageGroupVinListByCompress(string manufacturerId, DALDARACusCondition condition);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetDALDARAImageGroupVinListByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARAImageGroupVinListByCompressResponse")]
        System.IAsyncResult BeginGetDALDARAImageGroupVinListByCompress(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState);
        
        string EndGetDALDARAImageGroupVinListByCompress(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetDALDARAImagePartVinListByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARAImagePartVinListByCompressResponse")]
        string GetDALDARAImagePartVinListByCompress(string manufacturerId, DALDARACusCondition condition);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetDALDARAImagePartVinListByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARAImagePartVinListByCompressResponse")]
        System.IAsyncResult BeginGetDALDARAImagePartVinListByCompress(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState);
        
        string EndGetDALDARAImagePartVinListByCompress(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetDALDARACondVinListByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARACondVinListByCompressResponse")]
        string GetDALDARACondVinListByCompress(string manufacturerId, DALDARACusCondition condition);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetDALDARACondVinListByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARACondVinListByCompressResponse")]
        System.IAsyncResult BeginGetDALDARACondVinListByCompress(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState);
        
        string EndGetDALDARACondVinListByCompress(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetDALDARAPartsExattrListByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARAPartsExattrListByCompressResponse")]
        string GetDALDARAPartsExattrListByCompress(string manufacturerId, DALDARACusCondition condition);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetDALDARAPartsExattrListByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARAPartsExattrListByCompressResponse")]
        System.IAsyncResult BeginGetDALDARAPartsExattrListByCompress(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState);
        
        string EndGetDALDARAPartsExattrListByCompress(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetDALDARABrandPriceListByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARABrandPriceListByCompressResponse")]
        string GetDALDARABrandPriceListByCompress(string manufacturerId, DALDARACusCondition condition);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetDALDARABrandPriceListByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARABrandPriceListByCompressResponse")]
        System.IAsyncResult BeginGetDALDARABrandPriceListByCompress(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState);
        
        string EndGetDALDARABrandPriceListByCompress(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetDALDARA4SPriceListByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARA4SPriceListByCompressResponse")]
        string GetDALDARA4SPriceListByCompress(string manufacturerId, DALDARACusCondition condition);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetDALDARA4SPriceListByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARA4SPriceListByCompressResponse")]
        System.IAsyncResult BeginGetDALDARA4SPriceListByCompress(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState);
        
        string EndGetDALDARA4SPriceListByCompress(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetDALDARAReplaceListByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARAReplaceListByCompressResponse")]
        string GetDALDARAReplaceListByCompress(string manufacturerId, DALDARACusCondition condition);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetDALDARAReplaceListByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARAReplaceListByCompressResponse")]
        System.IAsyncResult BeginGetDALDARAReplaceListByCompress(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState);
        
        string EndGetDALDARAReplaceListByCompress(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetDALDARAVinQueryByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARAVinQueryByCompressResponse")]
        string GetDALDARAVinQueryByCompress(string manufacturerId, DALDARACusCondition condition);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetDALDARAVinQueryByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARAVinQueryByCompressResponse")]
        System.IAsyncResult BeginGetDALDARAVinQueryByCompress(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState);
        
        string EndGetDALDARAVinQueryByCompress(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetDALDARAOriCarModelListByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARAOriCarModelListByCompressResponse")]
        string GetDALDARAOriCarModelListByCompress(string manufacturerId, DALDARACusCondition condition);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetDALDARAOriCarModelListByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARAOriCarModelListByCompressResponse")]
        System.IAsyncResult BeginGetDALDARAOriCarModelListByCompress(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState);
        
        string EndGetDALDARAOriCarModelListByCompress(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetDALDARATecpartListByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARATecpartListByCompressResponse")]
        string GetDALDARATecpartListByCompress(string manufacturerId, DALDARACusCondition condition);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetDALDARATecpartListByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARATecpartListByCompressResponse")]
        System.IAsyncResult BeginGetDALDARATecpartListByCompress(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState);
        
        string EndGetDALDARATecpartListByCompress(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetDALDARACarBrandPartListByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARACarBrandPartListByCompressResponse")]
        string GetDALDARACarBrandPartListByCompress(string manufacturerId, DALDARACusCondition condition);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetDALDARACarBrandPartListByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARACarBrandPartListByCompressResponse")]
        System.IAsyncResult BeginGetDALDARACarBrandPartListByCompress(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState);
        
        string EndGetDALDARACarBrandPartListByCompress(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetDALDARASeriesOrderListByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARASeriesOrderListByCompressResponse")]
        string GetDALDARASeriesOrderListByCompress(string manufacturerId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetDALDARASeriesOrderListByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARASeriesOrderListByCompressResponse")]
        System.IAsyncResult BeginGetDALDARASeriesOrderListByCompress(string manufacturerId, System.AsyncCallback callback, object asyncState);
        
        string EndGetDALDARASeriesOrderListByCompress(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetDALDARADescListByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARADescListByCompressResponse")]
        string GetDALDARADescListByCompress(string manufacturerId, DALDARACusCondition condition);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetDALDARADescListByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARADescListByCompressResponse")]
        System.IAsyncResult BeginGetDALDARADescListByCompress(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState);
        
        string EndGetDALDARADescListByCompress(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetDALDARANameExplainListByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARANameExplainListByCompressResponse")]
        string GetDALDARANameExplainListByCompress(string manufacturerId, DALDARACusCondition condition);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetDALDARANameExplainListByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARANameExplainListByCompressResponse")]
        System.IAsyncResult BeginGetDALDARANameExplainListByCompress(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState);
        
        string EndGetDALDARANameExplainListByCompress(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetCusBrandListByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetCusBrandListByCompressResponse")]
        string GetCusBrandListByCompress(string manufacturerId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetCusBrandListByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetCusBrandListByCompressResponse")]
        System.IAsyncResult BeginGetCusBrandListByCompress(string manufacturerId, System.AsyncCallback callback, object asyncState);
        
        string EndGetCusBrandListByCompress(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetCusSeriesListByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetCusSeriesListByCompressResponse")]
        string GetCusSeriesListByCompress(string manufacturerId, string brandNum);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetCusSeriesListByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetCusSeriesListByCompressResponse")]
        System.IAsyncResult BeginGetCusSeriesListByCompress(string manufacturerId, string brandNum, System.AsyncCallback callback, object asyncState);
        
        string EndGetCusSeriesListByCompress(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetCusMainListByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetCusMainListByCompressResponse")]
        string GetCusMainListByCompress(string manufacturerId, string brandNum, string grpId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetCusMainListByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetCusMainListByCompressResponse")]
        System.IAsyncResult BeginGetCusMainListByCompress(string manufacturerId, string brandNum, string grpId, System.AsyncCallback callback, object asyncState);
        
        string EndGetCusMainListByCompress(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetCusSubListByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetCusSubListByCompressResponse")]
        string GetCusSubListByCompress(string manufacturerId, string brandNum, string grpId, string mainCode);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetCusSubListByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetCusSubListByCompressResponse")]
        System.IAsyncResult BeginGetCusSubListByCompress(string manufacturerId, string brandNum, string grpId, string mainCode, System.AsyncCallback callback, object asyncState);
        
        string EndGetCusSubListByCompress(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetCusImageListByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetCusImageListByCompressResponse")]
        string GetCusImageListByCompress(string manufacturerId, string brandNum, string grpId, string mainCode, string subCode);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetCusImageListByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetCusImageListByCompressResponse")]
        System.IAsyncResult BeginGetCusImageListByCompress(string manufacturerId, string brandNum, string grpId, string mainCode, string subCode, System.AsyncCallback callback, object asyncState);
        
        string EndGetCusImageListByCompress(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetParametersByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetParametersByCompressResponse")]
        string GetParametersByCompress();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetParametersByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetParametersByCompressResponse")]
        System.IAsyncResult BeginGetParametersByCompress(System.AsyncCallback callback, object asyncState);
        
        string EndGetParametersByCompress(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetFacMapList", ReplyAction="http://tempuri.org/ISelviRioContract/GetFacMapListResponse")]
        string GetFacMapList(string facNum);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetFacMapList", ReplyAction="http://tempuri.org/ISelviRioContract/GetFacMapListResponse")]
        System.IAsyncResult BeginGetFacMapList(string facNum, System.AsyncCallback callback, object asyncState);
        
        string EndGetFacMapList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetAdTempListByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetAdTempListByCompressResponse")]
        string GetAdTempListByCompress();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetAdTempListByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetAdTempListByCompressResponse")]
        System.IAsyncResult BeginGetAdTempListByCompress(System.AsyncCallback callback, object asyncState);
        
        string EndGetAdTempListByCompress(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetSaleListByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetSaleListByCompressResponse")]
        string GetSaleListByCompress(int companyCode, string projectCode, string areaCode, string manufacturerId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetSaleListByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetSaleListByCompressResponse")]
        System.IAsyncResult BeginGetSaleListByCompress(int companyCode, string projectCode, string areaCode, string manufacturerId, System.AsyncCallback callback, object asyncState);
        
        string EndGetSaleListByCompress(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetHisSaleListByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetHisSaleListByCompressResponse")]
        string GetHisSaleListByCompress(string manufacturerId, string saleNo);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetHisSaleListByCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetHisSaleListByCompressResponse")]
        System.IAsyncResult BeginGetHisSaleListByCompress(string manufacturerId, string saleNo, System.AsyncCallback callback, object asyncState);
        
        string EndGetHisSaleListByCompress(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetFilterLenListCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetFilterLenListCompressResponse")]
        string GetFilterLenListCompress(DALDARACusCondition condition);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetFilterLenListCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetFilterLenListCompressResponse")]
        System.IAsyncResult BeginGetFilterLenListCompress(DALDARACusCondition condition, System.AsyncCallback callback, object asyncState);
        
        string EndGetFilterLenListCompress(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetGetDALDARAVinDescListCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetGetDALDARAVinDescListCompressResponse")]
        string GetGetDALDARAVinDescListCompress(string manufacturerId, DALDARACusCondition condition);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetGetDALDARAVinDescListCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetGetDALDARAVinDescListCompressResponse")]
        System.IAsyncResult BeginGetGetDALDARAVinDescListCompress(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState);
        
        string EndGetGetDALDARAVinDescListCompress(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetManuVersion", ReplyAction="http://tempuri.org/ISelviRioContract/GetManuVersionResponse")]
        VersionModel[] GetManuVersion(BaseCondition condition);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetManuVersion", ReplyAction="http://tempuri.org/ISelviRioContract/GetManuVersionResponse")]
        System.IAsyncResult BeginGetManuVersion(BaseCondition condition, System.AsyncCallback callback, object asyncState);
        
        VersionModel[] EndGetManuVersion(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetDALDARAPartGroupFilterListCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARAPartGroupFilterListCompressResponse")]
        string GetDALDARAPartGroupFilterListCompress(string sysId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetDALDARAPartGroupFilterListCompress", ReplyAction="http://tempuri.org/ISelviRioContract/GetDALDARAPartGroupFilterListCompressResponse")]
        System.IAsyncResult BeginGetDALDARAPartGroupFilterListCompress(string sysId, System.AsyncCallback callback, object asyncState);
        
        string EndGetDALDARAPartGroupFilterListCompress(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelviRioContract/GetQCJAPCRealImage", ReplyAction="http://tempuri.org/ISelviRioContract/GetQCJAPCRealImageResponse")]
        string GetQCJAPCRealImage(string manufacturerId, DALDARACusCondition condition);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISelviRioContract/GetQCJAPCRealImage", ReplyAction="http://tempuri.org/ISelviRioContract/GetQCJAPCRealImageResponse")]
        System.IAsyncResult BeginGetQCJAPCRealImage(string manufacturerId, DALDARACusCondition condition, System.AsyncCallback callback, object asyncState);
        
        string EndGetQCJAPCRealImage(System.IAsyncResult result);
    }
}

#pragma warning restore 1591
