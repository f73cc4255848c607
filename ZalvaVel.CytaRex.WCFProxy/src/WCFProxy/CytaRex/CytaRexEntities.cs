using ZalvaVel.Epc.Models.Models;

namespace ZalvaVel.WCFProxy.CytaRex
{
    /// <summary>
    /// 查询条件(版本号和参数)
    /// </summary>
    public class HorCusCondition : CusCondition
    {
    }

    /// <summary>
    /// 车型扩展信息
    /// </summary>
    public class HorModelExtend
    {
    }

    /// <summary>
    /// 零件明细附加属性
    /// </summary>
    public class HorPartDetailExattrModel
    {
    }

    /// <summary>
    /// 替换件
    /// </summary>
    public class HorReplacePartModel
    {
    }

    /// <summary>
    /// 零件附加属性
    /// </summary>
    public class HorPartsExattrModel
    {
    }

    /// <summary>
    /// 论述
    /// </summary>
    public class HorDescModel
    {
    }

    /// <summary>
    /// 广告
    /// </summary>
    public class CytaRexAdvertModel
    {
    }
}
