namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 修改密码结果的返回实体
    /// </summary>
    public class UpdateResultContentModel
    {
        /// <summary>
        /// 修改结果
        /// 1：成功
        /// 2：原密码验证失败
        /// 4：此账户不存在
        /// 6：系统异常
        /// </summary>
        public int update_result { get; set; }

        /// <summary>
        /// 重置密码成功时，为受影响的条数(1:成功)
        /// </summary>
        public int update_count { get; set; }
    }
}
