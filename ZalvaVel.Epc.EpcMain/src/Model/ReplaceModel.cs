using System.Collections.Generic;

namespace ZalvaVel.Epc.EpcMain.Model
{
    /// <summary>
    /// 替代信息
    /// </summary>
    public class ReplaceModel
    {
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public ReplaceModel()
        {
            // Starts empty. Each node holds its replacements as children, so a chain is a tree
            // that can be walked by Level.
            ReplaceNodes = new List<ReplaceModel>();
        }
        /// <summary>
        /// 替代节点
        /// </summary>
        public List<ReplaceModel> ReplaceNodes { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public int Quantity { get; set; }
        /// <summary>
        /// 等级
        /// </summary>
        public int Level { get; set; }
        /// <summary>
        /// 配件号
        /// </summary>
        public string ItemNumber { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        public string Description { get; set; }
    }
}
