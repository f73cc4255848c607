/*
 * Brand entry for a part brand query. The constructor creates PartList empty. The PartGroup setter
 * splits a comma-separated id string and appends one PartSingleModel per piece to PartList, so the
 * list is filled as a side effect of assigning that string.
 */
using System;
using System.Collections.ObjectModel;

namespace ZalvaVel.Epc.EpcMain.Model
{
    /// <summary>
    /// 品牌查询品牌model
    /// </summary>
    public class PartQueryBrandModel
    {
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public PartQueryBrandModel()
        {
            // Created before any setter runs, because the PartGroup setter adds to this list and
            // would fail on null.
            PartList = new ObservableCollection<PartSingleModel>();
        }
        /// <summary>  
        /// 分类编码
        /// </summary>
        public string BrandTypeCode { get; set; }
        /// <summary>  
        /// 分类
        /// </summary>
        public string BrandType { get; set; }
        /// <summary>  
        /// 品牌编码
        /// </summary>
        public string BrandId { get; set; }
        /// <summary>  
        /// 品牌
        /// </summary>
        public string BrandName { get; set; }
        /// <summary>  
        /// 部品分组ID
        /// </summary>
        private string partGroup;

        public string PartGroup
        {
            get { return partGroup; }
            set
            {
                partGroup = value;
                // Null, empty or whitespace-only input is stored but adds nothing.
                if (!string.IsNullOrWhiteSpace(partGroup))
                {
                    // Split keeps empty pieces and spaces. For example, "A,,B " yields "A", "" and
                    // "B ", producing three parts, one with an empty id.
                    string[] array = partGroup.Split(',');
                    if (array != null && array.Length > 0)
                    {
                        foreach (var item in array)
                        {
                            // Appends without clearing PartList first. Assigning "A,B" and then
                            // "C" leaves three entries: A, B and C.
                            PartList.Add(
                                new PartSingleModel()
                                    {
                                        PartId = item
                                    });
                        }
                    }
                }
            }
        }
        /// <summary>  
        /// 图片
        /// </summary>
        public string Part_Photo { get; set; }

        /// <summary>
        /// 部品分组
        /// </summary>
        public ObservableCollection<PartSingleModel> PartList { get; set; }
    }
}
