namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 对表“Parameter”的实体操作
    /// </summary>
    public class BaseParameterModel
    {        

        /// <summary>		
        /// Code		
        /// </summary>		
        public string Code{get;set;}     
        
        
        /// <summary>		
        /// Name		
        /// </summary>		
        public string Name{get;set;}      
    }
}
