namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 单值参数: sent as {"para":..}.
    /// </summary>
    public class Model_NetParameter<T>
    {
        public Model_NetParameter(T para)
        {
            this.para = para;
        }

        public T para { get; set; }
    }
}
