namespace LicenseBase
{
    /// <summary>
    /// 授权信息: the licence state the catalogue server reports for this store (getlicenseinfo).
    /// </summary>
    public class LicenseKey
    {
        /// <summary>
        /// 剩余许可天数
        /// </summary>
        public int Validays { get; set; }

        /// <summary>
        /// 授权状态
        /// </summary>
        public string LicenseStatus { get; set; }
    }
}
