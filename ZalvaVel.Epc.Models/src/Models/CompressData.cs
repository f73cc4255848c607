/*
 * Generic pair set once by the constructor. Both setters stay public, so either value can still be
 * replaced afterwards.
 */
namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 压缩查询条件: sent as {"version":..,"para":..}.
    /// </summary>
    public class CompressData<T1, T2>
    {
        public CompressData(T1 version, T2 para)
        {
            this.version = version;
            this.para = para;
        }

        public T1 version { get; set; }

        public T2 para { get; set; }
    }
}
