using System;
using System.ServiceModel;
using ZalvaVel.Epc.Models.Models;

namespace ZalvaVel.WCFProxy.CytaRex
{
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(ConfigurationName = "ZalvaVel.WCFProxy.CytaRex.ICytaRexContract")]
    public interface ICytaRexContract
    {
        [OperationContract]
        HorFactureBrandExtend[] GetHorFactureBrand(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHorFactureBrand(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        HorFactureBrandExtend[] EndGetHorFactureBrand(IAsyncResult result);
        [OperationContract]
        HorCustomeFilterModel[] GetHorCustomeFilterList(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHorCustomeFilterList(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        HorCustomeFilterModel[] EndGetHorCustomeFilterList(IAsyncResult result);
        [OperationContract]
        HorModelExtend[] GetHorModelExtend(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHorModelExtend(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        HorModelExtend[] EndGetHorModelExtend(IAsyncResult result);
        [OperationContract]
        int GetHorModelCount(String authId, int pageSize, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHorModelCount(String authId, int pageSize, HorCusCondition condition, AsyncCallback callback, object asyncState);
        int EndGetHorModelCount(IAsyncResult result);
        [OperationContract]
        HorSeriesOrderModel[] GetHorSeriesOrderList(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHorSeriesOrderList(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        HorSeriesOrderModel[] EndGetHorSeriesOrderList(IAsyncResult result);
        [OperationContract]
        HorCustomeFilterModel[] GetHorMainSubGroupList(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHorMainSubGroupList(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        HorCustomeFilterModel[] EndGetHorMainSubGroupList(IAsyncResult result);
        [OperationContract]
        byte[] GetHorImage(Int32 imgFlg, String manufacturerId, String imgName, String imgAdd);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHorImage(Int32 imgFlg, String manufacturerId, String imgName, String imgAdd, AsyncCallback callback, object asyncState);
        byte[] EndGetHorImage(IAsyncResult result);
        [OperationContract]
        HorPartDetailExattrModel[] GetHorPartDetailExattr(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHorPartDetailExattr(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        HorPartDetailExattrModel[] EndGetHorPartDetailExattr(IAsyncResult result);
        [OperationContract]
        HorReplacePartModel[] GetHorReplacePart(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHorReplacePart(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        HorReplacePartModel[] EndGetHorReplacePart(IAsyncResult result);
        [OperationContract]
        HorSelSeriesModel[] GetHorCatalog(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHorCatalog(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        HorSelSeriesModel[] EndGetHorCatalog(IAsyncResult result);
        [OperationContract]
        HorImageGroupModel[] GetHorImageGroupVinList(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHorImageGroupVinList(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        HorImageGroupModel[] EndGetHorImageGroupVinList(IAsyncResult result);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHorImagePartVinList(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        HorImagePartModel[] EndGetHorImagePartVinList(IAsyncResult result);
        [OperationContract]
        HorImageGroupModel[] GetHorCondVinList(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHorCondVinList(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        HorImageGroupModel[] EndGetHorCondVinList(IAsyncResult result);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHorBrandPriceList(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        HorBrandPriceSvModel[] EndGetHorBrandPriceList(IAsyncResult result);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHor4SPriceList(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        HorPriceFor4SSvModel[] EndGetHor4SPriceList(IAsyncResult result);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHorReplaceList(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        HorReplacePartSvModel[] EndGetHorReplaceList(IAsyncResult result);
        [OperationContract]
        CytaRexAdvertModel GetCytaRexAdvert(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetCytaRexAdvert(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        CytaRexAdvertModel EndGetCytaRexAdvert(IAsyncResult result);
        [OperationContract]
        byte[] GetHorAdvertImage(String imgName, String imgAdd);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHorAdvertImage(String imgName, String imgAdd, AsyncCallback callback, object asyncState);
        byte[] EndGetHorAdvertImage(IAsyncResult result);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHorExattrList(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        HorExattrModel[] EndGetHorExattrList(IAsyncResult result);
        [OperationContract]
        String GetHorPartBaseList(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHorPartBaseList(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        String EndGetHorPartBaseList(IAsyncResult result);
        [OperationContract]
        String GetHorModelIdConcat(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHorModelIdConcat(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        String EndGetHorModelIdConcat(IAsyncResult result);
        [OperationContract]
        HorPartsExattrModel[] GetHorPartsExattrList(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHorPartsExattrList(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        HorPartsExattrModel[] EndGetHorPartsExattrList(IAsyncResult result);
        [OperationContract]
        HorVinCodeContent[] GetHorVinQuery(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHorVinQuery(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        HorVinCodeContent[] EndGetHorVinQuery(IAsyncResult result);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHorOriCarModelList(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        HorOriCarModel[] EndGetHorOriCarModelList(IAsyncResult result);
        [OperationContract]
        HorTecPartModel[] GetHorTecpartList(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHorTecpartList(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        HorTecPartModel[] EndGetHorTecpartList(IAsyncResult result);
        [OperationContract]
        HorCarBrandPartModel[] GetHorCarBrandPartList(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHorCarBrandPartList(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        HorCarBrandPartModel[] EndGetHorCarBrandPartList(IAsyncResult result);
        [OperationContract]
        String GetHorPartSpec(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHorPartSpec(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        String EndGetHorPartSpec(IAsyncResult result);
        [OperationContract]
        HorDescModel[] GetHorDescList(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHorDescList(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        HorDescModel[] EndGetHorDescList(IAsyncResult result);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetPartGroupList(HorCusCondition condition, AsyncCallback callback, object asyncState);
        HorPartGroupExtend[] EndGetPartGroupList(IAsyncResult result);
        [OperationContract]
        HorPartBaseInfoModel[] GetPartBaseInfoList(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetPartBaseInfoList(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        HorPartBaseInfoModel[] EndGetPartBaseInfoList(IAsyncResult result);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetStructImageFromPartId(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        HorStructImageModel[] EndGetStructImageFromPartId(IAsyncResult result);
        [OperationContract]
        HorRealImageModel[] GetSpecFromRealImage(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetSpecFromRealImage(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        HorRealImageModel[] EndGetSpecFromRealImage(IAsyncResult result);
        [OperationContract]
        HorAdvertModel GetHorAdvert();
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHorAdvert(AsyncCallback callback, object asyncState);
        HorAdvertModel EndGetHorAdvert(IAsyncResult result);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHorNameExplainList(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        HorNameExplainModel[] EndGetHorNameExplainList(IAsyncResult result);
        [OperationContract]
        HorPartGroupFilterExtend[] GetHorPartGroupFilterList(String sysId);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHorPartGroupFilterList(String sysId, AsyncCallback callback, object asyncState);
        HorPartGroupFilterExtend[] EndGetHorPartGroupFilterList(IAsyncResult result);
        [OperationContract]
        HorBrandSeriesModel[] GetHorBrandSeriesList(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHorBrandSeriesList(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        HorBrandSeriesModel[] EndGetHorBrandSeriesList(IAsyncResult result);
        [OperationContract]
        HorSearchBrandModel[] GetSearchBrandModelList(HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetSearchBrandModelList(HorCusCondition condition, AsyncCallback callback, object asyncState);
        HorSearchBrandModel[] EndGetSearchBrandModelList(IAsyncResult result);
        [OperationContract]
        HorSearchBrandModel GetDefaultSearchBrandModel(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetDefaultSearchBrandModel(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        HorSearchBrandModel EndGetDefaultSearchBrandModel(IAsyncResult result);
        [OperationContract]
        String GetHorFactureBrandCompress(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHorFactureBrandCompress(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        String EndGetHorFactureBrandCompress(IAsyncResult result);
        [OperationContract]
        String GetHorCustomeFilterListCompress(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHorCustomeFilterListCompress(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        String EndGetHorCustomeFilterListCompress(IAsyncResult result);
        [OperationContract]
        String GetHorModelExtendCompress(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHorModelExtendCompress(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        String EndGetHorModelExtendCompress(IAsyncResult result);
        [OperationContract]
        String GetHorSeriesOrderListCompress(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHorSeriesOrderListCompress(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        String EndGetHorSeriesOrderListCompress(IAsyncResult result);
        [OperationContract]
        String GetHorMainSubGroupListCompress(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHorMainSubGroupListCompress(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        String EndGetHorMainSubGroupListCompress(IAsyncResult result);
        [OperationContract]
        String GetHorPartDetailExattrCompress(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHorPartDetailExattrCompress(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        String EndGetHorPartDetailExattrCompress(IAsyncResult result);
        [OperationContract]
        String GetHorReplacePartCompress(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHorReplacePartCompress(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        String EndGetHorReplacePartCompress(IAsyncResult result);
        [OperationContract]
        String GetHorCatalogCompress(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHorCatalogCompress(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        String EndGetHorCatalogCompress(IAsyncResult result);
        [OperationContract]
        String GetHorImageGroupVinListCompress(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHorImageGroupVinListCompress(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        String EndGetHorImageGroupVinListCompress(IAsyncResult result);
        [OperationContract]
        String GetHorImagePartVinListCompress(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHorImagePartVinListCompress(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        String EndGetHorImagePartVinListCompress(IAsyncResult result);
        [OperationContract]
        String GetHorCondVinListCompress(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHorCondVinListCompress(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        String EndGetHorCondVinListCompress(IAsyncResult result);
        [OperationContract]
        String GetHorBrandPriceListCompress(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHorBrandPriceListCompress(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        String EndGetHorBrandPriceListCompress(IAsyncResult result);
        [OperationContract]
        String GetHor4SPriceListCompress(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHor4SPriceListCompress(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        String EndGetHor4SPriceListCompress(IAsyncResult result);
        [OperationContract]
        String GetHorReplaceListCompress(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHorReplaceListCompress(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        String EndGetHorReplaceListCompress(IAsyncResult result);
        [OperationContract]
        String GetHorExattrListCompress(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHorExattrListCompress(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        String EndGetHorExattrListCompress(IAsyncResult result);
        [OperationContract]
        String GetHorPartsExattrListCompress(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHorPartsExattrListCompress(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        String EndGetHorPartsExattrListCompress(IAsyncResult result);
        [OperationContract]
        String GetHorVinQueryCompress(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHorVinQueryCompress(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        String EndGetHorVinQueryCompress(IAsyncResult result);
        [OperationContract]
        String GetHorOriCarModelListCompress(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHorOriCarModelListCompress(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        String EndGetHorOriCarModelListCompress(IAsyncResult result);
        [OperationContract]
        String GetHorTecpartListCompress(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHorTecpartListCompress(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        String EndGetHorTecpartListCompress(IAsyncResult result);
        [OperationContract]
        String GetHorCarBrandPartListCompress(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHorCarBrandPartListCompress(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        String EndGetHorCarBrandPartListCompress(IAsyncResult result);
        [OperationContract]
        String GetHorDescListCompress(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHorDescListCompress(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        String EndGetHorDescListCompress(IAsyncResult result);
        [OperationContract]
        String GetPartGroupListCompress(HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetPartGroupListCompress(HorCusCondition condition, AsyncCallback callback, object asyncState);
        String EndGetPartGroupListCompress(IAsyncResult result);
        [OperationContract]
        String GetPartBaseInfoListCompress(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetPartBaseInfoListCompress(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        String EndGetPartBaseInfoListCompress(IAsyncResult result);
        [OperationContract]
        String GetStructImageFromPartIdCompress(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetStructImageFromPartIdCompress(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        String EndGetStructImageFromPartIdCompress(IAsyncResult result);
        [OperationContract]
        String GetSpecFromRealImageCompress(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetSpecFromRealImageCompress(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        String EndGetSpecFromRealImageCompress(IAsyncResult result);
        [OperationContract]
        String GetHorNameExplainListCompress(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHorNameExplainListCompress(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        String EndGetHorNameExplainListCompress(IAsyncResult result);
        [OperationContract]
        String GetHorPartGroupFilterListCompress(String sysId);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHorPartGroupFilterListCompress(String sysId, AsyncCallback callback, object asyncState);
        String EndGetHorPartGroupFilterListCompress(IAsyncResult result);
        [OperationContract]
        String GetHorBrandSeriesListCompress(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHorBrandSeriesListCompress(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        String EndGetHorBrandSeriesListCompress(IAsyncResult result);
        [OperationContract]
        String GetSearchBrandModelListCompress(HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetSearchBrandModelListCompress(HorCusCondition condition, AsyncCallback callback, object asyncState);
        String EndGetSearchBrandModelListCompress(IAsyncResult result);
        [OperationContract]
        String GetHorBrandList(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHorBrandList(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        String EndGetHorBrandList(IAsyncResult result);
        [OperationContract]
        String GetPartBaseInfoListByPart(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetPartBaseInfoListByPart(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        String EndGetPartBaseInfoListByPart(IAsyncResult result);
        [OperationContract]
        String GetOriCarExtendModelList(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetOriCarExtendModelList(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        String EndGetOriCarExtendModelList(IAsyncResult result);
        [OperationContract]
        String GetOriRepPartList(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetOriRepPartList(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        String EndGetOriRepPartList(IAsyncResult result);
        [OperationContract]
        String GetBrandRepPartList(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetBrandRepPartList(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        String EndGetBrandRepPartList(IAsyncResult result);
        [OperationContract]
        String GetOri4SPriceList(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetOri4SPriceList(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        String EndGetOri4SPriceList(IAsyncResult result);
        [OperationContract]
        String GetBrand4SPriceList(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetBrand4SPriceList(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        String EndGetBrand4SPriceList(IAsyncResult result);
        [OperationContract]
        String GetHorRealImage(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHorRealImage(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        String EndGetHorRealImage(IAsyncResult result);
        [OperationContract]
        String GetPartKitList(String authId, HorCusCondition condition);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetPartKitList(String authId, HorCusCondition condition, AsyncCallback callback, object asyncState);
        String EndGetPartKitList(IAsyncResult result);
        [OperationContract]
        HorAdvertModel GetHorAdvertImageModel(String type);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetHorAdvertImageModel(String type, AsyncCallback callback, object asyncState);
        HorAdvertModel EndGetHorAdvertImageModel(IAsyncResult result);
        [OperationContract]
        String GetFacMapList(String facNum);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetFacMapList(String facNum, AsyncCallback callback, object asyncState);
        String EndGetFacMapList(IAsyncResult result);
    }
}
