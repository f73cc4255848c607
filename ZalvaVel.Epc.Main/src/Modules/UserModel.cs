/*
 * A pair of plain strings with no validation or notification.
 */
namespace ZalvaVel.Epc.Main.Modules
{
    /// <summary>
    /// 业务员(GetAllOperators)
    /// </summary>
    public class UserModel
    {
        public string Code { get; set; }
        public string Name { get; set; }
    }
}
