/*
 * Holds one subsystem row, pairing its id and name with the owning system id and an epc name. Each
 * property wraps a private backing field and does no checks.
 */
namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 对表“BaseSubSys”的实体操作
    /// </summary>
    public class BaseSubSysModel
    {
        #region Model
        /// <summary>
        /// These fields are read and written only through the matching properties below. The longs
        /// start at 0 and the strings start as null.
        /// </summary>
        private long _subsys_id;
        private string _subsys_name;
        private long _sys_id;
        private string _epc_name; 

        /// <summary>
        /// subsys_id
        /// </summary>
        public long subsys_id
        {
            set { _subsys_id = value; }
            get { return _subsys_id; }
        }
        /// <summary>
        /// subsys_name
        /// </summary>
        public string subsys_name
        {
            set { _subsys_name = value; }
            get { return _subsys_name; }
        }
        /// <summary>
        /// sys_id
        /// </summary>
        public long sys_id
        {
            set { _sys_id = value; }
            get { return _sys_id; }
        }
        /// <summary>
        /// epc_name
        /// </summary>
        public string epc_name
        {
            set { _epc_name = value; }
            get { return _epc_name; }
        } 
        #endregion Model

    }
}
