namespace ZalvaVel.WCFProxy.CytaRex {
    using System.Diagnostics;
    using System.ServiceModel;
    using ZalvaVel.Epc.Models.Models;
    /// <summary>
    /// The client proxy class of the WCF service "CytaRex".
    /// </summary>
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class CytaRexContractClient : System.ServiceModel.ClientBase<ICytaRexContract>, ICytaRexContract {
        /// <summary>
        /// Constructor of the proxy class, read configuration from the configuration file.
        /// </summary>
        public CytaRexContractClient() {
        }
        /// <summary>
        /// Constructor of the proxy class.
        /// </summary>
        /// <param name="endpointConfigurationName">endpoint name, specified in config.</param>
        public CytaRexContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        /// <summary>
        /// Constructor of the proxy class.
        /// </summary>
        /// <param name="endpointConfigurationName">endpoint name, specified in config.</param>
        /// <param name="remoteAddress">the complete URL of the remote WCF service.</param>
        /// <remarks>remoteAddress overrides the address specified in the endpoint's configuration.</remarks>
        public CytaRexContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        /// <summary>
        /// Constructor of the proxy class.
        /// </summary>
        /// <param name="endpointConfigurationName">endpoint name, specified in config.</param>
        /// <param name="remoteAddress">the complete URL of the remote WCF service.</param>
        /// <remarks>remoteAddress overrides the address specified in the endpoint's configuration.</remarks>
        public CytaRexContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        /// <summary>
        /// Constructor of the proxy class.
        /// </summary>
        /// <param name="binding">Communication channel.</param>
        /// <param name="remoteAddress">the complete URL of the remote WCF service.</param>
        public CytaRexContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        /// <summary>
        /// WCF service
        /// </summary>
        /// <param name="authId"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        public HorFactureBrandExtend[] GetHorFactureBrand(string authId, HorCusCondition condition) {
            return base.Channel.GetHorFactureBrand(authId, condition);
        }

        public System.IAsyncResult BeginGetHorFactureBrand(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetHorFactureBrand(authId, condition, callback, asyncState);
        }

        public HorFactureBrandExtend[] EndGetHorFactureBrand(System.IAsyncResult result) {
            return base.Channel.EndGetHorFactureBrand(result);
        }

        /// <summary>
        /// WCF service
        /// </summary>
        /// <param name="authId"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        public HorCustomeFilterModel[] GetHorCustomeFilterList(string authId, HorCusCondition condition) {
            return base.Channel.GetHorCustomeFilterList(authId, condition);
        }

        public System.IAsyncResult BeginGetHorCustomeFilterList(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetHorCustomeFilterList(authId, condition, callback, asyncState);
        }

        public HorCustomeFilterModel[] EndGetHorCustomeFilterList(System.IAsyncResult result) {
            return base.Channel.EndGetHorCustomeFilterList(result);
        }
        
        /// <summary>
        /// WCF service
        /// </summary>
        /// <param name="authId"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        public HorModelExtend[] GetHorModelExtend(string authId, HorCusCondition condition)
        {
            return base.Channel.GetHorModelExtend(authId, condition);
        }
        
        public System.IAsyncResult BeginGetHorModelExtend(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetHorModelExtend(authId, condition, callback, asyncState);
        }
        
        public HorModelExtend[] EndGetHorModelExtend(System.IAsyncResult result)
        {
            return base.Channel.EndGetHorModelExtend(result);
        }
        
        /// <summary>
        /// WCF service
        /// </summary>
        /// <param name="authId"></param>
        /// <param name="pageSize"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        public int GetHorModelCount(string authId,int pageSize, HorCusCondition condition) {
            return base.Channel.GetHorModelCount(authId,pageSize, condition);
        }
        
        public System.IAsyncResult BeginGetHorModelCount(string authId,int pageSize, HorCusCondition condition, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetHorModelCount(authId,pageSize, condition, callback, asyncState);
        }
        
        public int EndGetHorModelCount(System.IAsyncResult result) {
            return base.Channel.EndGetHorModelCount(result);
        }
        
        /// <summary>
        /// WCF service
        /// </summary>
        /// <param name="authId"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        public HorSeriesOrderModel[] GetHorSeriesOrderList(string authId, HorCusCondition condition)
        {
            return base.Channel.GetHorSeriesOrderList(authId, condition);
        }
        
        public System.IAsyncResult BeginGetHorSeriesOrderList(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetHorSeriesOrderList(authId, condition, callback, asyncState);
        }
        
        public HorSeriesOrderModel[] EndGetHorSeriesOrderList(System.IAsyncResult result)
        {
            return base.Channel.EndGetHorSeriesOrderList(result);
        }
        
        /// <summary>
        /// WCF service
        /// </summary>
        /// <param name="authId"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        public HorCustomeFilterModel[] GetHorMainSubGroupList(string authId, HorCusCondition condition)
        {
            return base.Channel.GetHorMainSubGroupList(authId, condition);
        }
        
        public System.IAsyncResult BeginGetHorMainSubGroupList(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetHorMainSubGroupList(authId, condition, callback, asyncState);
        }
        
        public HorCustomeFilterModel[] EndGetHorMainSubGroupList(System.IAsyncResult result)
        {
            return base.Channel.EndGetHorMainSubGroupList(result);
        }
        
        /// <summary>
        /// WCF service
        /// </summary>
        /// <param name="imgFlg"></param>
        /// <param name="manufacturerId"></param>
        /// <param name="imgName"></param>
        /// <param name="imgAdd"></param>
        /// <returns></returns>
        public byte[] GetHorImage(int imgFlg, string manufacturerId, string imgName, string imgAdd)
        {
            return base.Channel.GetHorImage(imgFlg, manufacturerId, imgName, imgAdd);
        }
        
        public System.IAsyncResult BeginGetHorImage(int imgFlg, string manufacturerId, string imgName, string imgAdd, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetHorImage(imgFlg, manufacturerId, imgName, imgAdd, callback, asyncState);
        }
        
        public byte[] EndGetHorImage(System.IAsyncResult result)
        {
            return base.Channel.EndGetHorImage(result);
        }
        
        /// <summary>
        /// WCF service
        /// </summary>
        /// <param name="authId"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        public HorPartDetailExattrModel[] GetHorPartDetailExattr(string authId, HorCusCondition condition)
        {
            return base.Channel.GetHorPartDetailExattr(authId, condition);
        }
        
        public System.IAsyncResult BeginGetHorPartDetailExattr(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetHorPartDetailExattr(authId, condition, callback, asyncState);
        }
        
        public HorPartDetailExattrModel[] EndGetHorPartDetailExattr(System.IAsyncResult result)
        {
            return base.Channel.EndGetHorPartDetailExattr(result);
        }
        
        /// <summary>
        /// WCF service
        /// </summary>
        /// <param name="authId"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        public HorReplacePartModel[] GetHorReplacePart(string authId, HorCusCondition condition)
        {
            return base.Channel.GetHorReplacePart(authId, condition);
        }
        
        public System.IAsyncResult BeginGetHorReplacePart(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetHorReplacePart(authId, condition, callback, asyncState);
        }
        
        public HorReplacePartModel[] EndGetHorReplacePart(System.IAsyncResult result)
        {
            return base.Channel.EndGetHorReplacePart(result);
        }
        
        /// <summary>
        /// WCF service
        /// </summary>
        /// <param name="authId"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        public HorSelSeriesModel[] GetHorCatalog(string authId, HorCusCondition condition)
        {
            return base.Channel.GetHorCatalog(authId, condition);
        }
        
        public System.IAsyncResult BeginGetHorCatalog(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetHorCatalog(authId, condition, callback, asyncState);
        }
        
        public HorSelSeriesModel[] EndGetHorCatalog(System.IAsyncResult result)
        {
            return base.Channel.EndGetHorCatalog(result);
        }
        
        /// <summary>
        /// WCF service
        /// </summary>
        /// <param name="authId"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        public HorImageGroupModel[] GetHorImageGroupVinList(string authId, HorCusCondition condition)
        {
            return base.Channel.GetHorImageGroupVinList(authId, condition);
        }
        
        public System.IAsyncResult BeginGetHorImageGroupVinList(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetHorImageGroupVinList(authId, condition, callback, asyncState);
        }
        
        public HorImageGroupModel[] EndGetHorImageGroupVinList(System.IAsyncResult result)
        {
            return base.Channel.EndGetHorImageGroupVinList(result);
        }
        
        public System.IAsyncResult BeginGetHorImagePartVinList(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetHorImagePartVinList(authId, condition, callback, asyncState);
        }
        
        public HorImagePartModel[] EndGetHorImagePartVinList(System.IAsyncResult result)
        {
            return base.Channel.EndGetHorImagePartVinList(result);
        }
        
        /// <summary>
        /// WCF service
        /// </summary>
        /// <param name="authId"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        public HorImageGroupModel[] GetHorCondVinList(string authId, HorCusCondition condition)
        {
            return base.Channel.GetHorCondVinList(authId, condition);
        }
        
        public System.IAsyncResult BeginGetHorCondVinList(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetHorCondVinList(authId, condition, callback, asyncState);
        }
        
        public HorImageGroupModel[] EndGetHorCondVinList(System.IAsyncResult result)
        {
            return base.Channel.EndGetHorCondVinList(result);
        }
        
        public System.IAsyncResult BeginGetHorBrandPriceList(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetHorBrandPriceList(authId, condition, callback, asyncState);
        }
        
        public HorBrandPriceSvModel[] EndGetHorBrandPriceList(System.IAsyncResult result)
        {
            return base.Channel.EndGetHorBrandPriceList(result);
        }
        
        public System.IAsyncResult BeginGetHor4SPriceList(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetHor4SPriceList(authId, condition, callback, asyncState);
        }
        
        public HorPriceFor4SSvModel[] EndGetHor4SPriceList(System.IAsyncResult result)
        {
            return base.Channel.EndGetHor4SPriceList(result);
        }
        
        public System.IAsyncResult BeginGetHorReplaceList(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetHorReplaceList(authId, condition, callback, asyncState);
        }
        
        public HorReplacePartSvModel[] EndGetHorReplaceList(System.IAsyncResult result)
        {
            return base.Channel.EndGetHorReplaceList(result);
        }
        
        /// <summary>
        /// WCF service
        /// </summary>
        /// <param name="authId"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        public CytaRexAdvertModel GetCytaRexAdvert(string authId, HorCusCondition condition)
        {
            return base.Channel.GetCytaRexAdvert(authId, condition);
        }
        
        public System.IAsyncResult BeginGetCytaRexAdvert(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetCytaRexAdvert(authId, condition, callback, asyncState);
        }
        
        public CytaRexAdvertModel EndGetCytaRexAdvert(System.IAsyncResult result)
        {
            return base.Channel.EndGetCytaRexAdvert(result);
        }
        
        /// <summary>
        /// WCF service
        /// </summary>
        /// <param name="imgName"></param>
        /// <param name="imgAdd"></param>
        /// <returns></returns>
        public byte[] GetHorAdvertImage(string imgName, string imgAdd)
        {
            return base.Channel.GetHorAdvertImage(imgName, imgAdd);
        }
        
        public System.IAsyncResult BeginGetHorAdvertImage(string imgName, string imgAdd, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetHorAdvertImage(imgName, imgAdd, callback, asyncState);
        }
        
        public byte[] EndGetHorAdvertImage(System.IAsyncResult result)
        {
            return base.Channel.EndGetHorAdvertImage(result);
        }
       
        public System.IAsyncResult BeginGetHorExattrList(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetHorExattrList(authId, condition, callback, asyncState);
        }
        
        public HorExattrModel[] EndGetHorExattrList(System.IAsyncResult result)
        {
            return base.Channel.EndGetHorExattrList(result);
        }

		/// <summary>
		/// WCF service
		/// </summary>
		/// <param name="authId"></param>
		/// <param name="condition"></param>
		/// <returns></returns>
		public string GetHorPartBaseList(string authId, HorCusCondition condition) {
            return base.Channel.GetHorPartBaseList(authId, condition);
        }
        
        public System.IAsyncResult BeginGetHorPartBaseList(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetHorPartBaseList(authId, condition, callback, asyncState);
        }
        
        public string EndGetHorPartBaseList(System.IAsyncResult result) {
            return base.Channel.EndGetHorPartBaseList(result);
        }
        
		/// <summary>
		/// WCF service
		/// </summary>
		/// <param name="authId"></param>
		/// <param name="condition"></param>
		/// <returns></returns>
		public string GetHorModelIdConcat(string authId, HorCusCondition condition) {
            return base.Channel.GetHorModelIdConcat(authId, condition);
        }
        
        public System.IAsyncResult BeginGetHorModelIdConcat(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetHorModelIdConcat(authId, condition, callback, asyncState);
        }
        
        public string EndGetHorModelIdConcat(System.IAsyncResult result) {
            return base.Channel.EndGetHorModelIdConcat(result);
        }
        
		/// <summary>
		/// WCF service
		/// </summary>
		/// <param name="authId"></param>
		/// <param name="condition"></param>
		/// <returns></returns>
		public HorPartsExattrModel[] GetHorPartsExattrList(string authId, HorCusCondition condition) {
            return base.Channel.GetHorPartsExattrList(authId, condition);
        }
        
        public System.IAsyncResult BeginGetHorPartsExattrList(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetHorPartsExattrList(authId, condition, callback, asyncState);
        }
        
        public HorPartsExattrModel[] EndGetHorPartsExattrList(System.IAsyncResult result) {
            return base.Channel.EndGetHorPartsExattrList(result);
        }
        
		/// <summary>
		/// WCF service
		/// </summary>
		/// <param name="authId"></param>
		/// <param name="condition"></param>
		/// <returns></returns>
		public HorVinCodeContent[] GetHorVinQuery(string authId, HorCusCondition condition) {
            return base.Channel.GetHorVinQuery(authId, condition);
        }
        
        public System.IAsyncResult BeginGetHorVinQuery(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetHorVinQuery(authId, condition, callback, asyncState);
        }
        
        public HorVinCodeContent[] EndGetHorVinQuery(System.IAsyncResult result) {
            return base.Channel.EndGetHorVinQuery(result);
        }
        
        public System.IAsyncResult BeginGetHorOriCarModelList(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetHorOriCarModelList(authId, condition, callback, asyncState);
        }
        
        public HorOriCarModel[] EndGetHorOriCarModelList(System.IAsyncResult result)
        {
            return base.Channel.EndGetHorOriCarModelList(result);
        }
        
		/// <summary>
		/// WCF service
		/// </summary>
		/// <param name="authId"></param>
		/// <param name="condition"></param>
		/// <returns></returns>
		public HorTecPartModel[] GetHorTecpartList(string authId, HorCusCondition condition) {
            return base.Channel.GetHorTecpartList(authId, condition);
        }
        
        public System.IAsyncResult BeginGetHorTecpartList(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetHorTecpartList(authId, condition, callback, asyncState);
        }
        
        public HorTecPartModel[] EndGetHorTecpartList(System.IAsyncResult result) {
            return base.Channel.EndGetHorTecpartList(result);
        }
        
		/// <summary>
		/// WCF service
		/// </summary>
		/// <param name="authId"></param>
		/// <param name="condition"></param>
		/// <returns></returns>
		public HorCarBrandPartModel[] GetHorCarBrandPartList(string authId, HorCusCondition condition) {
            return base.Channel.GetHorCarBrandPartList(authId, condition);
        }
        
        public System.IAsyncResult BeginGetHorCarBrandPartList(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetHorCarBrandPartList(authId, condition, callback, asyncState);
        }
        
        public HorCarBrandPartModel[] EndGetHorCarBrandPartList(System.IAsyncResult result) {
            return base.Channel.EndGetHorCarBrandPartList(result);
        }
        
		/// <summary>
		/// WCF service
		/// </summary>
		/// <param name="authId"></param>
		/// <param name="condition"></param>
		/// <returns></returns>
		public string GetHorPartSpec(string authId, HorCusCondition condition) {
            return base.Channel.GetHorPartSpec(authId, condition);
        }
        
        public System.IAsyncResult BeginGetHorPartSpec(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetHorPartSpec(authId, condition, callback, asyncState);
        }
        
        public string EndGetHorPartSpec(System.IAsyncResult result) {
            return base.Channel.EndGetHorPartSpec(result);
        }
        
		/// <summary>
		/// WCF service
		/// </summary>
		/// <param name="authId"></param>
		/// <param name="condition"></param>
		/// <returns></returns>
		public HorDescModel[] GetHorDescList(string authId, HorCusCondition condition) {
            return base.Channel.GetHorDescList(authId, condition);
        }
        
        public System.IAsyncResult BeginGetHorDescList(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetHorDescList(authId, condition, callback, asyncState);
        }
        
        public HorDescModel[] EndGetHorDescList(System.IAsyncResult result) {
            return base.Channel.EndGetHorDescList(result);
        }
        
        public System.IAsyncResult BeginGetPartGroupList(HorCusCondition condition, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPartGroupList(condition, callback, asyncState);
        }
        
        public HorPartGroupExtend[] EndGetPartGroupList(System.IAsyncResult result)
        {
            return base.Channel.EndGetPartGroupList(result);
        }
        
		/// <summary>
		/// WCF service
		/// </summary>
		/// <param name="authId"></param>
		/// <param name="condition"></param>
		/// <returns></returns>
		public HorPartBaseInfoModel[] GetPartBaseInfoList(string authId, HorCusCondition condition)
        {
			return base.Channel.GetPartBaseInfoList(authId, condition);
        }
        
        public System.IAsyncResult BeginGetPartBaseInfoList(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState)
        {
			return base.Channel.BeginGetPartBaseInfoList(authId, condition, callback, asyncState);
        }
        
        public HorPartBaseInfoModel[] EndGetPartBaseInfoList(System.IAsyncResult result)
        {
            return base.Channel.EndGetPartBaseInfoList(result);
        }
        
        public System.IAsyncResult BeginGetStructImageFromPartId(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetStructImageFromPartId(authId, condition, callback, asyncState);
        }
        
        public HorStructImageModel[] EndGetStructImageFromPartId(System.IAsyncResult result)
        {
            return base.Channel.EndGetStructImageFromPartId(result);
        }
        
		/// <summary>
		/// WCF service
		/// </summary>
		/// <param name="authId"></param>
		/// <param name="condition"></param>
		/// <returns></returns>
		public HorRealImageModel[] GetSpecFromRealImage(string authId, HorCusCondition condition) {
            return base.Channel.GetSpecFromRealImage(authId, condition);
        }
        
        public System.IAsyncResult BeginGetSpecFromRealImage(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSpecFromRealImage(authId, condition, callback, asyncState);
        }
        
        public HorRealImageModel[] EndGetSpecFromRealImage(System.IAsyncResult result) {
            return base.Channel.EndGetSpecFromRealImage(result);
        }
        
		/// <summary>
		/// WCF service
		/// </summary>
		/// <returns></returns>
		public HorAdvertModel GetHorAdvert()
        {
            return base.Channel.GetHorAdvert();
        }
        
        public System.IAsyncResult BeginGetHorAdvert(System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetHorAdvert(callback, asyncState);
        }
        
        public HorAdvertModel EndGetHorAdvert(System.IAsyncResult result)
        {
            return base.Channel.EndGetHorAdvert(result);
        }
        
        public System.IAsyncResult BeginGetHorNameExplainList(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetHorNameExplainList(authId, condition, callback, asyncState);
        }
        
        public HorNameExplainModel[] EndGetHorNameExplainList(System.IAsyncResult result)
        {
            return base.Channel.EndGetHorNameExplainList(result);
        }
        
		/// <summary>
		/// WCF service
		/// </summary>
		/// <param name="sysId"></param>
		/// <returns></returns>
		public HorPartGroupFilterExtend[] GetHorPartGroupFilterList(string sysId) {
            return base.Channel.GetHorPartGroupFilterList(sysId);
        }
        
        public System.IAsyncResult BeginGetHorPartGroupFilterList(string sysId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetHorPartGroupFilterList(sysId, callback, asyncState);
        }
        
        public HorPartGroupFilterExtend[] EndGetHorPartGroupFilterList(System.IAsyncResult result) {
            return base.Channel.EndGetHorPartGroupFilterList(result);
        }
        
		/// <summary>
		/// WCF service
		/// </summary>
		/// <param name="authId"></param>
		/// <param name="condition"></param>
		/// <returns></returns>
		public HorBrandSeriesModel[] GetHorBrandSeriesList(string authId, HorCusCondition condition) {
            return base.Channel.GetHorBrandSeriesList(authId, condition);
        }
        
        public System.IAsyncResult BeginGetHorBrandSeriesList(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetHorBrandSeriesList(authId, condition, callback, asyncState);
        }
        
        public HorBrandSeriesModel[] EndGetHorBrandSeriesList(System.IAsyncResult result) {
            return base.Channel.EndGetHorBrandSeriesList(result);
        }

		/// <summary>
		/// WCF service车型搜索车系
		/// </summary>
		/// <param name="condition"></param>
		/// <returns></returns>
		public HorSearchBrandModel[] GetSearchBrandModelList(HorCusCondition condition) {
            return base.Channel.GetSearchBrandModelList(condition);
        }
        
        public System.IAsyncResult BeginGetSearchBrandModelList(HorCusCondition condition, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSearchBrandModelList(condition, callback, asyncState);
        }
        
        public HorSearchBrandModel[] EndGetSearchBrandModelList(System.IAsyncResult result) {
            return base.Channel.EndGetSearchBrandModelList(result);
        }
        
		/// <summary>
		/// WCF service车型搜索默认车型
		/// </summary>
		/// <param name="authId"></param>
		/// <param name="condition"></param>
		/// <returns></returns>
		public HorSearchBrandModel GetDefaultSearchBrandModel(string authId, HorCusCondition condition) {
            return base.Channel.GetDefaultSearchBrandModel(authId, condition);
        }
        
        public System.IAsyncResult BeginGetDefaultSearchBrandModel(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDefaultSearchBrandModel(authId, condition, callback, asyncState);
        }
        
        public HorSearchBrandModel EndGetDefaultSearchBrandModel(System.IAsyncResult result) {
            return base.Channel.EndGetDefaultSearchBrandModel(result);
        }
        
		/// <summary>
		/// WCF service压缩
		/// </summary>
		/// <param name="authId"></param>
		/// <param name="condition"></param>
		/// <returns></returns>
		public string GetHorFactureBrandCompress(string authId, HorCusCondition condition) {
            return base.Channel.GetHorFactureBrandCompress(authId, condition);
        }
        
        public System.IAsyncResult BeginGetHorFactureBrandCompress(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetHorFactureBrandCompress(authId, condition, callback, asyncState);
        }
        
        public string EndGetHorFactureBrandCompress(System.IAsyncResult result) {
            return base.Channel.EndGetHorFactureBrandCompress(result);
        }
        
		/// <summary>
		/// WCF service压缩
		/// </summary>
		/// <param name="authId"></param>
		/// <param name="condition"></param>
		/// <returns></returns>
		public string GetHorCustomeFilterListCompress(string authId, HorCusCondition condition) {
            return base.Channel.GetHorCustomeFilterListCompress(authId, condition);
        }
        
        public System.IAsyncResult BeginGetHorCustomeFilterListCompress(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetHorCustomeFilterListCompress(authId, condition, callback, asyncState);
        }
        
        public string EndGetHorCustomeFilterListCompress(System.IAsyncResult result) {
            return base.Channel.EndGetHorCustomeFilterListCompress(result);
        }
        
		/// <summary>
		/// WCF service压缩
		/// </summary>
		/// <param name="authId"></param>
		/// <param name="condition"></param>
		/// <returns></returns>
		public string GetHorModelExtendCompress(string authId, HorCusCondition condition)
        {
			return base.Channel.GetHorModelExtendCompress(authId, condition);
		}
        
        public System.IAsyncResult BeginGetHorModelExtendCompress(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState)
        {
			return base.Channel.BeginGetHorModelExtendCompress(authId, condition, callback, asyncState);
		}
        
        public string EndGetHorModelExtendCompress(System.IAsyncResult result)
        {
            return base.Channel.EndGetHorModelExtendCompress(result);
        }
        
		/// <summary>
		/// WCF service压缩
		/// </summary>
		/// <param name="authId"></param>
		/// <param name="condition"></param>
		/// <returns></returns>
		public string GetHorSeriesOrderListCompress(string authId, HorCusCondition condition) {
            return base.Channel.GetHorSeriesOrderListCompress(authId, condition);
        }
        
        public System.IAsyncResult BeginGetHorSeriesOrderListCompress(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetHorSeriesOrderListCompress(authId, condition, callback, asyncState);
        }
        
        public string EndGetHorSeriesOrderListCompress(System.IAsyncResult result) {
            return base.Channel.EndGetHorSeriesOrderListCompress(result);
        }
        
		/// <summary>
		/// WCF service压缩
		/// </summary>
		/// <param name="authId"></param>
		/// <param name="condition"></param>
		/// <returns></returns>
		public string GetHorMainSubGroupListCompress(string authId, HorCusCondition condition) {
            return base.Channel.GetHorMainSubGroupListCompress(authId, condition);
        }
        
        public System.IAsyncResult BeginGetHorMainSubGroupListCompress(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetHorMainSubGroupListCompress(authId, condition, callback, asyncState);
        }
        
        public string EndGetHorMainSubGroupListCompress(System.IAsyncResult result) {
            return base.Channel.EndGetHorMainSubGroupListCompress(result);
        }
        
		/// <summary>
		/// WCF service压缩
		/// </summary>
		/// <param name="authId"></param>
		/// <param name="condition"></param>
		/// <returns></returns>
		public string GetHorPartDetailExattrCompress(string authId, HorCusCondition condition) {
            return base.Channel.GetHorPartDetailExattrCompress(authId, condition);
        }
        
        public System.IAsyncResult BeginGetHorPartDetailExattrCompress(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetHorPartDetailExattrCompress(authId, condition, callback, asyncState);
        }
        
        public string EndGetHorPartDetailExattrCompress(System.IAsyncResult result) {
			return base.Channel.EndGetHorPartDetailExattrCompress(result);
        }
        
		/// <summary>
		/// WCF service压缩
		/// </summary>
		/// <param name="authId"></param>
		/// <param name="condition"></param>
		/// <returns></returns>
		public string GetHorReplacePartCompress(string authId, HorCusCondition condition) {
            return base.Channel.GetHorReplacePartCompress(authId, condition);
        }
        
        public System.IAsyncResult BeginGetHorReplacePartCompress(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetHorReplacePartCompress(authId, condition, callback, asyncState);
        }
        
        public string EndGetHorReplacePartCompress(System.IAsyncResult result) {
            return base.Channel.EndGetHorReplacePartCompress(result);
        }
        
		/// <summary>
		/// WCF service压缩
		/// </summary>
		/// <param name="authId"></param>
		/// <param name="condition"></param>
		/// <returns></returns>
		public string GetHorCatalogCompress(string authId, HorCusCondition condition) {
            return base.Channel.GetHorCatalogCompress(authId, condition);
        }
        
        public System.IAsyncResult BeginGetHorCatalogCompress(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetHorCatalogCompress(authId, condition, callback, asyncState);
        }
        
        public string EndGetHorCatalogCompress(System.IAsyncResult result) {
            return base.Channel.EndGetHorCatalogCompress(result);
        }
        
		/// <summary>
		/// WCF service压缩
		/// </summary>
		/// <param name="authId"></param>
		/// <param name="condition"></param>
		/// <returns></returns>
		public string GetHorImageGroupVinListCompress(string authId, HorCusCondition condition)
        {
           return base.Channel.GetHorImageGroupVinListCompress(authId, condition);
        }
        
        public System.IAsyncResult BeginGetHorImageGroupVinListCompress(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState)
        {
			return base.Channel.BeginGetHorImageGroupVinListCompress(authId, condition, callback, asyncState);
		}
        
        public string EndGetHorImageGroupVinListCompress(System.IAsyncResult result)
        {
			return base.Channel.EndGetHorImageGroupVinListCompress(result);
		}
        
        /// <summary>
		/// WCF service压缩
		/// </summary>
		/// <param name="authId"></param>
		/// <param name="condition"></param>
		/// <returns></returns>
		public string GetHorImagePartVinListCompress(string authId, HorCusCondition condition)
        {
            return base.Channel.GetHorImagePartVinListCompress(authId, condition);
        }
        
        public System.IAsyncResult BeginGetHorImagePartVinListCompress(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState)
        { return base.Channel.BeginGetHorImagePartVinListCompress(authId, condition, callback, asyncState);
        }
        
        public string EndGetHorImagePartVinListCompress(System.IAsyncResult result)
        {
            return base.Channel.EndGetHorImagePartVinListCompress(result);
        }
        
		/// <summary>
		/// WCF service压缩
		/// </summary>
		/// <param name="authId"></param>
		/// <param name="condition"></param>
		/// <returns></returns>
		public string GetHorCondVinListCompress(string authId, HorCusCondition condition) {
            return base.Channel.GetHorCondVinListCompress(authId, condition);
        }
        
        public System.IAsyncResult BeginGetHorCondVinListCompress(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetHorCondVinListCompress(authId, condition, callback, asyncState);
        }
        
        public string EndGetHorCondVinListCompress(System.IAsyncResult result) {
            return base.Channel.EndGetHorCondVinListCompress(result);
        }
        
		/// <summary>
		/// WCF service压缩
		/// </summary>
		/// <param name="authId"></param>
		/// <param name="condition"></param>
		/// <returns></returns>
		public string GetHorBrandPriceListCompress(string authId, HorCusCondition condition)
        {
            return base.Channel.GetHorBrandPriceListCompress(authId, condition);
        }
        
        public System.IAsyncResult BeginGetHorBrandPriceListCompress(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetHorBrandPriceListCompress(authId, condition, callback, asyncState);
        }
        
        public string EndGetHorBrandPriceListCompress(System.IAsyncResult result)
        {
            return base.Channel.EndGetHorBrandPriceListCompress(result);
        }
        
		/// <summary>
		/// WCF service压缩
		/// </summary>
		/// <param name="authId"></param>
		/// <param name="condition"></param>
		/// <returns></returns>
		public string GetHor4SPriceListCompress(string authId, HorCusCondition condition) {
            return base.Channel.GetHor4SPriceListCompress(authId, condition);
        }
        
        public System.IAsyncResult BeginGetHor4SPriceListCompress(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetHor4SPriceListCompress(authId, condition, callback, asyncState);
        }
        
        public string EndGetHor4SPriceListCompress(System.IAsyncResult result) {
            return base.Channel.EndGetHor4SPriceListCompress(result);
        }
        
		/// <summary>
		/// WCF service压缩
		/// </summary>
		/// <param name="authId"></param>
		/// <param name="condition"></param>
		/// <returns></returns>
		public string GetHorReplaceListCompress(string authId, HorCusCondition condition) {
            return base.Channel.GetHorReplaceListCompress(authId, condition);
        }
        
        public System.IAsyncResult BeginGetHorReplaceListCompress(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetHorReplaceListCompress(authId, condition, callback, asyncState);
        }
        
        public string EndGetHorReplaceListCompress(System.IAsyncResult result) {
            return base.Channel.EndGetHorReplaceListCompress(result);
        }
        
		/// <summary>
		/// WCF service压缩
		/// </summary>
		/// <param name="authId"></param>
		/// <param name="condition"></param>
		/// <returns></returns>
		public string GetHorExattrListCompress(string authId, HorCusCondition condition) {
            return base.Channel.GetHorExattrListCompress(authId, condition);
        }
        
        public System.IAsyncResult BeginGetHorExattrListCompress(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetHorExattrListCompress(authId, condition, callback, asyncState);
        }
        
        public string EndGetHorExattrListCompress(System.IAsyncResult result) {
            return base.Channel.EndGetHorExattrListCompress(result);
        }
        
		/// <summary>
		/// WCF service压缩
		/// </summary>
		/// <param name="authId"></param>
		/// <param name="condition"></param>
		/// <returns></returns>
		public string GetHorPartsExattrListCompress(string authId, HorCusCondition condition) {
            return base.Channel.GetHorPartsExattrListCompress(authId, condition);
        }
        
        public System.IAsyncResult BeginGetHorPartsExattrListCompress(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetHorPartsExattrListCompress(authId, condition, callback, asyncState);
        }
        
        public string EndGetHorPartsExattrListCompress(System.IAsyncResult result) {
            return base.Channel.EndGetHorPartsExattrListCompress(result);
        }
        
		/// <summary>
		/// WCF service压缩
		/// </summary>
		/// <param name="authId"></param>
		/// <param name="condition"></param>
		/// <returns></returns>
		public string GetHorVinQueryCompress(string authId, HorCusCondition condition) {
            return base.Channel.GetHorVinQueryCompress(authId, condition);
        }
        
        public System.IAsyncResult BeginGetHorVinQueryCompress(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetHorVinQueryCompress(authId, condition, callback, asyncState);
        }
        
        public string EndGetHorVinQueryCompress(System.IAsyncResult result) {
            return base.Channel.EndGetHorVinQueryCompress(result);
        }
		
		/// <summary>
		/// WCF service压缩
		/// </summary>
		/// <param name="authId"></param>
		/// <param name="condition"></param>
		/// <returns></returns>
		public string GetHorOriCarModelListCompress(string authId, HorCusCondition condition) {
            return base.Channel.GetHorOriCarModelListCompress(authId, condition);
        }
        
        public System.IAsyncResult BeginGetHorOriCarModelListCompress(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetHorOriCarModelListCompress(authId, condition, callback, asyncState);
        }
        
        public string EndGetHorOriCarModelListCompress(System.IAsyncResult result) {
            return base.Channel.EndGetHorOriCarModelListCompress(result);
        }
        
		/// <summary>
		/// WCF service压缩
		/// </summary>
		/// <param name="authId"></param>
		/// <param name="condition"></param>
		/// <returns></returns>
		public string GetHorTecpartListCompress(string authId, HorCusCondition condition) {
            return base.Channel.GetHorTecpartListCompress(authId, condition);
        }
        
        public System.IAsyncResult BeginGetHorTecpartListCompress(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetHorTecpartListCompress(authId, condition, callback, asyncState);
        }
        
        public string EndGetHorTecpartListCompress(System.IAsyncResult result) {
            return base.Channel.EndGetHorTecpartListCompress(result);
        }
        
		/// <summary>
		/// WCF service压缩
		/// </summary>
		/// <param name="authId"></param>
		/// <param name="condition"></param>
		/// <returns></returns>
		public string GetHorCarBrandPartListCompress(string authId, HorCusCondition condition) {
			return base.Channel.GetHorCarBrandPartListCompress(authId, condition);
        }
        
        public System.IAsyncResult BeginGetHorCarBrandPartListCompress(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetHorCarBrandPartListCompress(authId, condition, callback, asyncState);
        }
        
        public string EndGetHorCarBrandPartListCompress(System.IAsyncResult result) {
            return base.Channel.EndGetHorCarBrandPartListCompress(result);
        }
        
		/// <summary>
		/// WCF service压缩
		/// </summary>
		/// <param name="authId"></param>
		/// <param name="condition"></param>
		/// <returns></returns>
		public string GetHorDescListCompress(string authId, HorCusCondition condition) {
            return base.Channel.GetHorDescListCompress(authId, condition);
        }
        
        public System.IAsyncResult BeginGetHorDescListCompress(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetHorDescListCompress(authId, condition, callback, asyncState);
        }
        
        public string EndGetHorDescListCompress(System.IAsyncResult result) {
            return base.Channel.EndGetHorDescListCompress(result);
        }
        
        public System.IAsyncResult BeginGetPartGroupListCompress(HorCusCondition condition, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginGetPartGroupListCompress(condition, callback, asyncState);
        }

		/// <summary>
		/// WCF service压缩
		/// </summary>
		/// <param name="condition"></param>
		/// <returns></returns>
		public string GetPartGroupListCompress(HorCusCondition condition) {
			return base.Channel.GetPartGroupListCompress(condition);
        }
        
        public string EndGetPartGroupListCompress(System.IAsyncResult result) {
            return base.Channel.EndGetPartGroupListCompress(result);
        }
        
		/// <summary>
		/// WCF service压缩
		/// </summary>
		/// <param name="authId"></param>
		/// <param name="condition"></param>
		/// <returns></returns>
		public string GetPartBaseInfoListCompress(string authId, HorCusCondition condition) {
            return base.Channel.GetPartBaseInfoListCompress(authId, condition);
        }
        
        public System.IAsyncResult BeginGetPartBaseInfoListCompress(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPartBaseInfoListCompress(authId, condition, callback, asyncState);
        }
        
        public string EndGetPartBaseInfoListCompress(System.IAsyncResult result) {
            return base.Channel.EndGetPartBaseInfoListCompress(result);
        }
        
		/// <summary>
		/// WCF service压缩
		/// </summary>
		/// <param name="authId"></param>
		/// <param name="condition"></param>
		/// <returns></returns>
		public string GetStructImageFromPartIdCompress(string authId, HorCusCondition condition)
        {
			return base.Channel.GetStructImageFromPartIdCompress(authId, condition);
        }
        
        public System.IAsyncResult BeginGetStructImageFromPartIdCompress(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetStructImageFromPartIdCompress(authId, condition, callback, asyncState);
        }
        
        public string EndGetStructImageFromPartIdCompress(System.IAsyncResult result)
        {
            return base.Channel.EndGetStructImageFromPartIdCompress(result);
        }
        
		/// <summary>
		/// WCF service压缩
		/// </summary>
		/// <param name="authId"></param>
		/// <param name="condition"></param>
		/// <returns></returns>
		public string GetSpecFromRealImageCompress(string authId, HorCusCondition condition) {
            return base.Channel.GetSpecFromRealImageCompress(authId, condition);
        }
        
        public System.IAsyncResult BeginGetSpecFromRealImageCompress(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSpecFromRealImageCompress(authId, condition, callback, asyncState);
        }
        
        public string EndGetSpecFromRealImageCompress(System.IAsyncResult result) {
            return base.Channel.EndGetSpecFromRealImageCompress(result);
        }
        
        public System.IAsyncResult BeginGetHorNameExplainListCompress(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetHorNameExplainListCompress(authId, condition, callback, asyncState);
        }

		/// <summary>
		/// WCF service压缩
		/// </summary>
		/// <param name="authId"></param>
		/// <param name="condition"></param>
		/// <returns></returns>
		public string GetHorNameExplainListCompress(string authId, HorCusCondition condition) {
            return base.Channel.GetHorNameExplainListCompress(authId, condition);
        }
        
        public string EndGetHorNameExplainListCompress(System.IAsyncResult result) {
            return base.Channel.EndGetHorNameExplainListCompress(result);
        }
        
        public string GetHorPartGroupFilterListCompress(string sysId) {
            return base.Channel.GetHorPartGroupFilterListCompress(sysId);
        }

		/// <summary>
		/// WCF service压缩
		/// </summary>
		/// <param name="sysId"></param>
		/// <returns></returns>
		public System.IAsyncResult BeginGetHorPartGroupFilterListCompress(string sysId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetHorPartGroupFilterListCompress(sysId, callback, asyncState);
        }
        
        public string EndGetHorPartGroupFilterListCompress(System.IAsyncResult result) {
            return base.Channel.EndGetHorPartGroupFilterListCompress(result);
        }
        
		/// <summary>
		/// WCF service压缩
		/// </summary>
		/// <param name="authId"></param>
		/// <param name="condition"></param>
		/// <returns></returns>
		public string GetHorBrandSeriesListCompress(string authId, HorCusCondition condition) {
            return base.Channel.GetHorBrandSeriesListCompress(authId, condition);
        }
        
        public System.IAsyncResult BeginGetHorBrandSeriesListCompress(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetHorBrandSeriesListCompress(authId, condition, callback, asyncState);
        }
        
        public string EndGetHorBrandSeriesListCompress(System.IAsyncResult result) {
            return base.Channel.EndGetHorBrandSeriesListCompress(result);
        }

		/// <summary>
		/// WCF service车型搜索车系压缩
		/// </summary>
		/// <param name="condition"></param>
		/// <returns></returns>
		public string GetSearchBrandModelListCompress(HorCusCondition condition) {
            return base.Channel.GetSearchBrandModelListCompress(condition);
        }
        
        public System.IAsyncResult BeginGetSearchBrandModelListCompress(HorCusCondition condition, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSearchBrandModelListCompress(condition, callback, asyncState);
        }
        
        public string EndGetSearchBrandModelListCompress(System.IAsyncResult result) {
            return base.Channel.EndGetSearchBrandModelListCompress(result);
        }
        
		/// <summary>
		/// WCF service
		/// </summary>
		/// <param name="authId"></param>
		/// <param name="condition"></param>
		/// <returns></returns>
		public string GetHorBrandList(string authId, HorCusCondition condition)
        {
            return base.Channel.GetHorBrandList(authId, condition);
        }
        
        public System.IAsyncResult BeginGetHorBrandList(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetHorBrandList(authId, condition, callback, asyncState);
        }
        
        public string EndGetHorBrandList(System.IAsyncResult result)
        {
            return base.Channel.EndGetHorBrandList(result);
        }
        
		/// <summary>
		/// WCF service压缩
		/// </summary>
		/// <param name="authId"></param>
		/// <param name="condition"></param>
		/// <returns></returns>
		public string GetPartBaseInfoListByPart(string authId, HorCusCondition condition) {
            return base.Channel.GetPartBaseInfoListByPart(authId, condition);
        }
        
        public System.IAsyncResult BeginGetPartBaseInfoListByPart(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPartBaseInfoListByPart(authId, condition, callback, asyncState);
        }
        
        public string EndGetPartBaseInfoListByPart(System.IAsyncResult result) {
            return base.Channel.EndGetPartBaseInfoListByPart(result);
        }

		/// <summary>
		/// WCF service压缩
		/// </summary>
		/// <param name="authId"></param>
		/// <param name="condition"></param>
		/// <returns></returns>
		public string GetOriCarExtendModelList(string authId, HorCusCondition condition) {
            return base.Channel.GetOriCarExtendModelList(authId, condition);
        }
        
        public System.IAsyncResult BeginGetOriCarExtendModelList(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOriCarExtendModelList(authId, condition, callback, asyncState);
        }
        
        public string EndGetOriCarExtendModelList(System.IAsyncResult result) {
            return base.Channel.EndGetOriCarExtendModelList(result);
        }
        
		/// <summary>
		/// WCF service压缩
		/// </summary>
		/// <param name="authId"></param>
		/// <param name="condition"></param>
		/// <returns></returns>
		public string GetOriRepPartList(string authId, HorCusCondition condition) {
            return base.Channel.GetOriRepPartList(authId, condition);
        }
        
        public System.IAsyncResult BeginGetOriRepPartList(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOriRepPartList(authId, condition, callback, asyncState);
        }
        
        public string EndGetOriRepPartList(System.IAsyncResult result) {
            return base.Channel.EndGetOriRepPartList(result);
        }
        
		/// <summary>
		/// WCF service压缩
		/// </summary>
		/// <param name="authId"></param>
		/// <param name="condition"></param>
		/// <returns></returns>
		public string GetBrandRepPartList(string authId, HorCusCondition condition) {
            return base.Channel.GetBrandRepPartList(authId, condition);
        }
        
        public System.IAsyncResult BeginGetBrandRepPartList(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetBrandRepPartList(authId, condition, callback, asyncState);
        }
        
        public string EndGetBrandRepPartList(System.IAsyncResult result) {
            return base.Channel.EndGetBrandRepPartList(result);
        }
        
		/// <summary>
		/// WCF service压缩
		/// </summary>
		/// <param name="authId"></param>
		/// <param name="condition"></param>
		/// <returns></returns>
		public string GetOri4SPriceList(string authId, HorCusCondition condition) {
            return base.Channel.GetOri4SPriceList(authId, condition);
        }
        
        public System.IAsyncResult BeginGetOri4SPriceList(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOri4SPriceList(authId, condition, callback, asyncState);
        }
        
        public string EndGetOri4SPriceList(System.IAsyncResult result) {
            return base.Channel.EndGetOri4SPriceList(result);
        }
        
		/// <summary>
		/// WCF service压缩
		/// </summary>
		/// <param name="authId"></param>
		/// <param name="condition"></param>
		/// <returns></returns>
		public string GetBrand4SPriceList(string authId, HorCusCondition condition) {
            return base.Channel.GetBrand4SPriceList(authId, condition);
        }
        
        public System.IAsyncResult BeginGetBrand4SPriceList(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetBrand4SPriceList(authId, condition, callback, asyncState);
        }
        
        public string EndGetBrand4SPriceList(System.IAsyncResult result) {
            return base.Channel.EndGetBrand4SPriceList(result);
        }
        
		/// <summary>
		/// WCF service压缩
		/// </summary>
		/// <param name="authId"></param>
		/// <param name="condition"></param>
		/// <returns></returns>
		public string GetHorRealImage(string authId, HorCusCondition condition) {
			return base.Channel.GetHorRealImage(authId, condition);
        }
        
        public System.IAsyncResult BeginGetHorRealImage(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetHorRealImage(authId, condition, callback, asyncState);
        }
        
        public string EndGetHorRealImage(System.IAsyncResult result) {
            return base.Channel.EndGetHorRealImage(result);
        }
        
		/// <summary>
		/// WCF service压缩
		/// </summary>
		/// <param name="authId"></param>
		/// <param name="condition"></param>
		/// <returns></returns>
		public string GetPartKitList(string authId, HorCusCondition condition)
        {
			return base.Channel.GetPartKitList(authId, condition);
        }
        
        public System.IAsyncResult BeginGetPartKitList(string authId, HorCusCondition condition, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetPartKitList(authId, condition, callback, asyncState);
        }
        
        public string EndGetPartKitList(System.IAsyncResult result)
        {
            return base.Channel.EndGetPartKitList(result);
        }
        
		/// <summary>
		/// 获取广告
		/// </summary>
		/// <returns></returns>
		public HorAdvertModel GetHorAdvertImageModel(string type)
        {
            return base.Channel.GetHorAdvertImageModel(type);
        }
        
        public System.IAsyncResult BeginGetHorAdvertImageModel(string type, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetHorAdvertImageModel(type, callback, asyncState);
        }
        
        public HorAdvertModel EndGetHorAdvertImageModel(System.IAsyncResult result)
        {
            return base.Channel.EndGetHorAdvertImageModel(result);
        }

		/// <summary>
		/// 获取Facmap数据
		/// </summary>
		/// <param name="facNum"></param>
		/// <returns></returns>
		public string GetFacMapList(string facNum) {
            return base.Channel.GetFacMapList(facNum);
        }
        
        public System.IAsyncResult BeginGetFacMapList(string facNum, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetFacMapList(facNum, callback, asyncState);
        }
        
        public string EndGetFacMapList(System.IAsyncResult result) {
            return base.Channel.EndGetFacMapList(result);
        }
    }
}
