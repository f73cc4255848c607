namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 规格联想
    /// </summary>
    public class SpecPyModel
    {
        /// <summary>
        /// Pairs a spec with its spec_py text for one suggestion entry.
        /// </summary>
        public string spec { get; set; }
        public string spec_py { get; set; }
    }
}
