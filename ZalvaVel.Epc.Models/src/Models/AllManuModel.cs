using System.Xml.Serialization;

namespace ZalvaVel.Epc.Models.Models
{
    ///<summary>
    ///对表“AllManu”的实体操作
    ///</summary>  
    public class AllManuModel
    {
        /// <summary>		
        /// ManuId		
        /// </summary>		
        public string ManuId{get;set;}        
        /// <summary>		
        /// ManuName		
        /// </summary>		
        public string ManuName{get;set;}        
        /// <summary>		
        /// Flag		
        /// </summary>		
        public string Flag{get;set;}        
    }
}
