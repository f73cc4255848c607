/*
 * Process-wide state for the current manufacturer's navigation: the filter-to-VIN map, the
 * navigation order, templates and the image entry source. Shared helpers sit alongside it.
 * ConvertList maps service rows through JSON into display rows numbered from 1, and Fill replaces
 * an ObservableCollection's contents on the UI dispatcher. The view models call both from
 * Task.Factory.StartNew so that bound lists are only changed on the UI thread. EPCXmlHelper reads
 * the manufacturer's filter map and navigation order through DataLoader. ImageHelper decodes bytes
 * and reads image sizes, returning null or 0×0 instead of throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Newtonsoft.Json.Linq;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Epc.EpcMain.Common;
using ZalvaVel.Epc.EpcMain.Model;

namespace ZalvaVel.Epc.EpcMain.Utils
{
    /// <summary>
    /// 当前厂商的导航数据
    /// </summary>
    public static class EpcBase
    {
        /// <summary>
        /// Counter behind GenerateIntID. It starts at 0, so the first ID is 1. Interlocked makes
        /// concurrent callers get distinct values, and it wraps to int.MinValue after int.MaxValue.
        /// </summary>
        private static int intId;

        /// <summary>
        /// 筛选类型(TypeEnum值) → VIN解析项KeyId
        /// </summary>
        public static Dictionary<string, int> GlobalMap = new Dictionary<string, int>();

        /// <summary>
        /// 导航顺序
        /// </summary>
        public static List<EPCSequenceModel> SequenceList = new List<EPCSequenceModel>();

        /// <summary>
        /// 进入配件图的来源: 1 主子组, 2 条件查询
        /// </summary>
        public static int EpcToImageModel { get; set; }

        /// <summary>
        /// 当前厂商(橱窗代码), 本地图片按它分目录
        /// </summary>
        public static string ManufacturerId { get; set; }

        /// <summary>
        /// 主组文字/图片显示模板
        /// </summary>
        public static ItemsPanelTemplate WordTemplate { get; set; }
        public static ItemsPanelTemplate ImageTemplate { get; set; }

        /// <summary>
        /// 服务端行转为同名字段的显示行, No 为行号
        /// </summary>
        public static List<T> ConvertList<T>(IEnumerable items)
        {
            // A null input gives an empty list. Each element must serialize to a JSON object: "No"
            // is set or added on it, and ToObject then fills T's properties by name, dropping any
            // that T lacks. For example, three rows become No 1, 2 and 3 in input order.
            return items == null ? new List<T>() : JArray.FromObject(items).Select((item, i) =>
            {
                item["No"] = i + 1;
                return item.ToObject<T>();
            }).ToList();
        }

        /// <summary>
        /// 在界面线程上用 items 替换 target 的内容
        /// </summary>
        public static void Fill<T>(ObservableCollection<T> target, IEnumerable<T> items)
        {
            // Invoke is synchronous, so the background caller waits until the UI thread has
            // cleared and refilled the list. A lazy sequence passed as items is therefore
            // enumerated on the UI thread.
            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
            {
                target.Clear();
                // A null items argument just empties the target.
                foreach (var item in items ?? new T[0])
                {
                    target.Add(item);
                }
            }));
        }

        /// <summary>
        /// 本次运行内唯一的整数ID
        /// </summary>
        public static int GenerateIntID()
        {
            return Interlocked.Increment(ref intId);
        }
    }

    /// <summary>
    /// 配件行状态(CanUseState): 0 不可用, 1 可用
    /// </summary>
    public enum EPCDataState
    {
        Ban = 0,
        Working = 1
    }

    /// <summary>
    /// 厂家导航数据
    /// </summary>
    public class EPCXmlHelper
    {
        /// <summary>
        /// 厂家的筛选映射(getfacmaplist): filter_code → vin_id; vin_id 不是数字的项略过, 厂家没有时为null
        /// </summary>
        public Dictionary<string, int> GetEpcMapData(string facId)
        {
            // Returns null rather than an empty map when there is no data, so callers must handle
            // null.
            var list = DataLoader.GetFacMapList(facId);
            if (list == null || list.Length == 0)
            {
                return null;
            }
            var map = new Dictionary<string, int>();
            int vinId;
            // Ordered by seq, so when a filter_code repeats, the later-seq entry overwrites the
            // earlier one. Rows with a blank filter_code or a non-numeric vin_id are skipped; for
            // example, "5"/"x" is ignored while "5"/"2" maps 5 to 2.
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
        /// 厂家的导航顺序; CanClick "1" 表示该层可直接进入主组
        /// </summary>
        public List<EPCSequenceModel> GetSequenceData(string manufacturerId)
        {
            // Levels come out in ascending FilterSeq order. CanClick is true only for the exact
            // string "1".
            return DataLoader.GetSeriesOrderList(manufacturerId).OrderBy(P => P.FilterSeq)
                .Select(P => new EPCSequenceModel { Seq = P.FilterSeq, Code = P.FilterCode, Name = P.FilterName, CanClick = P.CanClick == "1" })
                .ToList();
        }
    }

    /// <summary>
    /// 图片工具
    /// </summary>
    public class ImageHelper
    {
        /// <summary>
        /// 由字节转为图片, 无法解码时为null
        /// </summary>
        public static BitmapImage BytesToImage(byte[] bytes)
        {
            try
            {
                var image = new BitmapImage();
                image.BeginInit();
                // Null bytes or data that cannot be decoded throw inside the try and produce null.
                image.StreamSource = new MemoryStream(bytes);
                image.EndInit();
                return image;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 图片(本地路径或网址)的像素大小, 读不到时为 0×0
        /// </summary>
        public static Size GetImageSize(string path)
        {
            try
            {
                // Only the first frame's pixel size is used. A bad path, an unreachable URL or a
                // frame-less image all end in the catch, so callers must treat 0×0 as "unknown".
                var frame = BitmapDecoder.Create(new Uri(path, UriKind.RelativeOrAbsolute), BitmapCreateOptions.DelayCreation, BitmapCacheOption.None).Frames[0];
                return new Size(frame.PixelWidth, frame.PixelHeight);
            }
            catch (Exception)
            {
                return new Size(0, 0);
            }
        }
    }
}
