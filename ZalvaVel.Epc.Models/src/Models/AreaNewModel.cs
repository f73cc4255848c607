namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 对表“Area”的实体操作
    /// </summary>
    public class AreaNewModel
    {
         

        /// <summary>				
        /// Id				
        /// </summary>				
        public long Id { get; set; } 

        /// <summary>				
        /// ParentId				
        /// </summary>				
        public long ParentId { get; set; } 

        /// <summary>				
        /// Name				
        /// </summary>				
        public string Name { get; set; } 

        /// <summary>				
        /// Level				
        /// </summary>				
        public int Level { get; set; }

        /// <summary>				
        /// CityCode				
        /// </summary>				
        public string CityCode { get; set; }

        /// <summary>				
        /// PinYin				
        /// </summary>				
        public string PinYin { get; set; }

        /// <summary>				
        /// FirstChar				
        /// </summary>				
        public string FirstChar { get; set; }

        /// <summary>				
        /// ShortHand				
        /// </summary>				
        public string ShortHand { get; set; }      
    }
}
