/*
 * Fixed numeric codes for type categories, each region holding its own block of explicit values.
 */
namespace ZalvaVel.Epc.EpcMain.Utils
{
    public enum TypeEnum
    {
        #region Car

        BrandType = 10001,
        SeriesType = 10002,
        YearType = 10003,
        DisplacementType = 10004,
        EngineType = 10005,
        TransmissionType = 10006,
        Transmission = 10007,
        Body = 10008,
        SaleArea = 10009,
        Grade = 10010,
        Chassis = 10011,

        #endregion

        #region ModelMatch

        MainType = 10101,
        SubType = 10102,
        ImageType = 10103,

        #endregion

        #region EpcStand

        /// <summary>
        /// These sit numerically between the Car and ModelMatch blocks despite being declared last,
        /// so check all ranges before adding codes.
        /// </summary>
        CarattrType = 10099,
        PropertyType = 10100

        #endregion

    }
}
