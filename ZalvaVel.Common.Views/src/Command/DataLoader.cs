/*
 * Thin static facade that turns UI requests into calls on the shared BaseWcfDataLoader.Instance.
 * Some methods pass their arguments straight through. The others first pack them into a
 * CusCondition and hand that object on. Its para holds quoted "name":"value" pairs joined by a
 * comma, and its version is either empty or CommonGlobal.Instance.Version. Results come back
 * exactly as the loader returns them, with nothing cached here.
 */
using System.Collections.Generic;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Common.Views.Base;

namespace ZalvaVel.Common.Views.Command
{
    public class DataLoader
    {
        /// <summary>
        /// 根据dictid获取数据词典项
        /// </summary>
        public static List<EpcDictModel> GetDictList(string groupId)
        {
            return BaseWcfDataLoader.Instance.GetDictList(groupId);
        }

        /// <summary>
        /// 检查编码是不是原厂编码，true代表原厂编码，false代表非原厂编码
        /// </summary>
        public static bool? CheckOrigPart(string partId)
        {
            // The part id becomes the part_number field of para, and version is left empty for
            // this lookup.
            CusCondition cus = new CusCondition
            {
                para = string.Format("\"fac_number\":\"{0}\" , \"part_number\":\"{1}\"", "", partId),
                version = ""
            };

            var origPart = BaseWcfDataLoader.Instance.CheckOrigPart(cus);
            // Three-way result: null when the loader returns no record, true only when origflag is
            // exactly "1", and false for any other flag such as "0" or null.
            if (origPart == null)
            {
                return null;
            }
            else
            {
                return (origPart != null && origPart.origflag == "1") ? true : false;
            }

        }
        /// <summary>
        /// 获取相关配置的APC手册类型
        /// </summary>
        public static DALDARAPartGroupFilterExtend[] GetDaldaraPartGroupFilterList(string sysId) {
            return BaseWcfDataLoader.Instance.GetDaldaraPartGroupFilterList(sysId);
        }

        /// <summary>
        /// 根据品牌、子品目获取所有相关的HOR手册类型
        /// </summary>
        public static HorPartGroupExtend[] GetPartGroupList(long sysId,string subSysId) {
            CusCondition cus = new CusCondition();
            // Unlike the other lookups, this one sends the globally configured version. Example:
            // sysId 12 and subSysId "A3" give para "sysid":"12" , "subsysid":"A3".
            cus.version = CommonGlobal.Instance.Version;
            cus.para = string.Format("\"sysid\":\"{0}\" , \"subsysid\":\"{1}\"",sysId, subSysId);

            return BaseWcfDataLoader.Instance.GetPartGroupList(cus);
        }

        /// <summary>
        /// 根据品牌获取所有的子品目列表
        /// </summary>
        public static List<BaseSubSysModel> GetSubSysList(string sysId) {
            return BaseWcfDataLoader.Instance.GetBaseSubSysList(sysId);
        }

        /// <summary>
        /// 获取常用功能，根据厂家查询
        /// </summary>
        public static List<DaldaraFuncModel> GetToolPartGroup(string manufacturerId, string input) {
            CusCondition cus = new CusCondition();
            cus.version = "";
            cus.para = string.Format("\"input\":\"{0}\"", input);

            return BaseWcfDataLoader.Instance.GetToolPartGroup(manufacturerId, cus);
        }
    }

}
