using System;

namespace ZalvaVel.Epc.Infrastructure.Models
{
    /// <summary>
    /// Amount, consumeAmount and ValidTime are all strings, so working out a remaining amount or
    /// checking validity means parsing them first and handling empty or non-numeric text.
    /// </summary>
    public   class Model_CarBeanRule
    {
        /// <summary>
        /// 规则ID
        /// </summary>
        public string RuleId { get; set; }

        /// <summary>
        /// 规则名称
        /// </summary>
        public string RuleName { get; set; }

        /// <summary>
        /// 规则类型
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// 规则类型名称
        /// </summary>
        public string TypeName { get; set; }

        /// <summary>
        /// 数额
        /// </summary>
        public string Amount { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 厂商ID
        /// </summary>
        public string manufacture_id { get; set; }

        /// <summary>
        /// 有效期
        /// </summary>
        public string ValidTime { get; set; }

        /// <summary>
        /// 已消耗数额
        /// </summary>
        public string consumeAmount { get; set; }

        /// <summary>
        /// 品牌
        /// </summary>
        public string brand { get; set; }
    }
}
