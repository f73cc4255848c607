namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 角色
    /// </summary>
    public class RoleSimpleModel
    {
        public int id { get; set; }
        public string name { get; set; }
        /// <summary>
        /// is_active defaults to false for a newly created instance.
        /// </summary>
        public bool is_active { get; set; }
        public string system_name { get; set; }
    }
}
