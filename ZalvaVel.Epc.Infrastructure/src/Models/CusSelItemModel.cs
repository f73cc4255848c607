/*
 * A plain item with an integer Flg plus code and name strings; none of its properties raises
 * change notices.
 */
using Microsoft.Practices.Prism.ViewModel;

namespace ZalvaVel.Epc.Infrastructure.Models
{
    public class CusSelItemModel
    {
        public int Flg { set; get; }

        /// <summary>
        /// 编码信息
        /// </summary>
        public string Code { set; get; }

        /// <summary>
        /// 名称信息
        /// </summary>
        public string Name{ set; get; }

    }
}
