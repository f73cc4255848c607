namespace ZalvaVel.CytaRex.EpcMain.Utils
{
    /// <summary>
    /// 类型选项
    /// </summary>
    public enum TypeEnum
    {
        ManuType =10000,//厂家
        BrandType = 10001,//品牌
        SeriesType=10002,//车系录入
        YearType =10003,//年款
        DisplacementType = 10004,//排量
        EngineType=10005,//发动机
        TransmissionType=10006,//变速箱
        Transmission=10007,//变速箱类型
        Body=10008,//车身
        SaleArea=10009,//销售地区
        Grade=10010,//级别

        /// <summary>
        /// Part-group codes begin at 10101, apart from the vehicle attribute codes 10000 to 10010.
        /// </summary>
        MainType=10101,//主组
        SubType =10102,//子组
        ImageType=10103,//图片类型

        /// <summary>
        /// Lies between the two ranges, so it never collides with either group.
        /// </summary>
        CarattrType = 10099//汽车属性值类型
    }
}
