/*
 * Holds one node of a component tree as a plain property bag with no behavior; a node links to its
 * parent through ParentComponentId and ParentComponentCode and carries catalog, image and display
 * values.
 */
namespace ZalvaVel.SelviRio.WCFProxy.Models
{
    /// <summary>
    /// 获取组件树信息
    /// </summary>
    public class ComponentGroupModel
    {
        /// <summary>
        /// 在线目录表Id
        /// </summary>
        public int CatalogureId { get; set; }
		
        /// <summary>
        /// Stored as given; nothing here checks it against the node's depth under its parent.
        /// </summary>
        public int AssemblyLevel { get; set; }
		
        public string Code { get; set; }
		
        /// <summary>
        /// 组件的Id
        /// </summary>
        public int ComponentId { get; set; }
		
        public string ComponentPath { get; set; }
		
        /// <summary>
        /// 0-组 
        /// </summary>
        public int ComponentTypeId { get; set; }
		
        public string Description { get; set; }
		
        public string Remark { get; set; }
		
        public int FilterMathTypeId { get; set; }
		
        /// <summary>
        /// Independent flags that default to false; nothing in this class ties them to each other.
        /// </summary>
        public bool FirstGroupComponent { get; set; }
		
        public bool LastGroupComponent { get; set; }
		
        /// <summary>
        /// Decides how ParentComponentCode below is read, so set both together.
        /// </summary>
        public int ParentComponentId { get; set; }
		
        /// <summary>
        /// 父类组件Id(当ParentComponentId为0时，ParentComponentCode为该车型的Model,否则为父类组件的Code)
        /// </summary>
        public string ParentComponentCode { get; set; }
		
        public string PartComponentDescription { get; set; }
		
        /// <summary>
        /// 图片名（图片的唯一编号）
        /// </summary>
        public string ImageName { get; set; }
		
        /// <summary>
        /// 组件的缩写
        /// </summary>
        public string ImageAbbr { get; set; }
		
        /// <summary>
        /// 在主页组件代表数字（用来做巧托系统最后一页的显示）
        /// </summary>
        public int MainNumber { get; set; }
    }
}
