using Microsoft.Practices.Prism.Events;
using ZalvaVel.Epc.EpcMain.Model;
using ZalvaVel.Epc.EpcMain.Model.DaldaraModel;

namespace ZalvaVel.Epc.EpcMain.Event
{
    /// <summary>
    /// 车辆目录切换车辆(品牌 -> 车系 -> 车型)
    /// </summary>
    public class EPCCatalogEvent : CompositePresentationEvent<EPCNavEventModel>
    {
    }

    /// <summary>
    /// 条件查询导航切换
    /// </summary>
    public class EPCConditionEvent : CompositePresentationEvent<EPCNavEventModel>
    {
    }

    /// <summary>
    /// VIN解码后选中目录中的车辆
    /// </summary>
    public class SelectedCustomerEvent : CompositePresentationEvent<CustomerEventModel>
    {
    }

    /// <summary>
    /// 主导航移除节点
    /// </summary>
    public class EpcNavagationEvent : CompositePresentationEvent<EPCSequenceModel>
    {
    }

    /// <summary>
    /// 选中车型后查询主组
    /// </summary>
    public class MainSubEvent : CompositePresentationEvent<EPCConditionModel>
    {
    }

    /// <summary>
    /// 选中大组、子组后查询小组
    /// </summary>
    public class EPCMainEvent : CompositePresentationEvent<EPCSubEventModel>
    {
    }

    /// <summary>
    /// 打开配件图(零件图及配件列表)
    /// </summary>
    public class EPCAccessoriesEvent : CompositePresentationEvent<EPCImagePartCodeModel>
    {
    }

    /// <summary>
    /// 主子组图片选择
    /// </summary>
    public class EPCImageSelEvent : CompositePresentationEvent<EPCMainSubItemModel>
    {
    }

    /// <summary>
    /// 显示图组图片
    /// </summary>
    public class EpcShowImageEvent : CompositePresentationEvent<EPCImageGroupModel>
    {
    }

    /// <summary>
    /// 锁定条件(true: 只显示可用配件)
    /// </summary>
    public class EpcLockEvent : CompositePresentationEvent<bool>
    {
    }
}
