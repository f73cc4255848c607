using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using ZalvaVel.CytaRex.EpcMain.Common;
using ZalvaVel.CytaRex.EpcMain.Model;

namespace ZalvaVel.CytaRex.EpcMain.Utils
{
    /// <summary>
    /// 当前厂家的导航字典
    /// </summary>
    public static class EpcBase
    {
        /// <summary>
        /// 筛选类型(TypeEnum值) → VIN解析项KeyId
        /// </summary>
        public static Dictionary<string, int> GlobalMap = new Dictionary<string, int>();

        /// <summary>
        /// 导航顺序
        /// </summary>
        public static List<EPCSequenceModel> SequenceList = new List<EPCSequenceModel>();

        /// <summary>
        /// 是否只由数字和字母组成
        /// </summary>
        public static bool IsNumAndEnCh(string input)
        {
            return Regex.IsMatch(input ?? string.Empty, "^[A-Za-z0-9]+$");
        }
    }

    /// <summary>
    /// VIN解析项的KeyId
    /// </summary>
    public enum Keys
    {
        车辆品牌 = 12,
        /// <summary>
        /// The decoder's error entry (KeyName: message); the value is this client's choice.
        /// </summary>
        百度解析错误 = 99
    }

    /// <summary>
    /// 厂家导航数据
    /// </summary>
    public class EPCXmlHelper
    {
        /// <summary>
        /// The maker's filter map (getfacmaplist): filter_code → vin_id. Entries whose vin_id is no
        /// number are left out; null when the maker has none.
        /// </summary>
        public Dictionary<string, int> GetEpcMapData(string manufacturerId)
        {
            var list = DataLoader.GetFacMapList(manufacturerId);
            if (list == null || list.Length == 0)
            {
                return null;
            }
            var map = new Dictionary<string, int>();
            int vinId;
            foreach (var item in list.OrderBy(P => P.seq))
            {
                if (!string.IsNullOrWhiteSpace(item.filter_code) && int.TryParse(item.vin_id, out vinId))
                {
                    map[item.filter_code] = vinId;
                }
            }
            return map;
        }

        /// <summary>
        /// The maker's navigation order (series order list); CanClick "1" marks a step that can be
        /// picked.
        /// </summary>
        public List<EPCSequenceModel> GetSequenceData(string facId, string manufacturerId)
        {
            return DataLoader.GetSeriesOrderList(facId, manufacturerId)
                .Select(P => new EPCSequenceModel { Seq = P.FilterSeq, Code = P.FilterCode, Name = P.FilterName, CanClick = P.CanClick == "1" })
                .ToList();
        }
    }
}
