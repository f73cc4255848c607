namespace ZalvaVel.Epc.Models.Models
{
   /// <summary>
   /// 实施条件部分的临时储存内容
   /// </summary>
    public class DALDARAComPartExecuteCondModel
    {

        /// <summary>
        /// Identifier of the execution condition; it is kept as a string.
        /// </summary>
        public string condition_id { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string condition_name { get; set; }
    }
}
