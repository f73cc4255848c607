/*
 * PlatformLogo is a byte array stored by reference, not copied, when assigned.
 */
namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 我的联盟
    /// </summary>
    public class PlatformModel
    {
        public string PlatformShortName { get; set; }
        public byte[] PlatformLogo { get; set; }
    }
}
