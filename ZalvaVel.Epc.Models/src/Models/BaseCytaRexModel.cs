namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 对表“Epc”的实体操作
    /// </summary>
    public class BaseCytaRexModel
    {    

        /// <summary>
        /// epc目录名
        /// </summary>
        public string EpcName { get; set; } 

        /// <summary>
        /// epc作者
        /// </summary>
        public string EpcAuthor { get; set; }

        /// <summary>
        /// ID
        /// </summary>
        public long ID { get; set; } 

        /// <summary>
        /// epc_image
        /// </summary>
        public string epc_image { get; set; } 

        /// <summary>
        /// image_size
        /// </summary>
        public int image_size { get; set; } 
    }
}
