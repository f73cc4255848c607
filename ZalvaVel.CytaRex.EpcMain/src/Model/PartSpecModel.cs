/*
 * Recommended-part data per brand: PartQueryBrandModel turns a comma-separated PartGroup string
 * into PartSingleModel entries, each with its own notifying check flag.
 */
using System;
using Microsoft.Practices.Prism.ViewModel;

namespace ZalvaVel.CytaRex.EpcMain.Model
{
    public class PartQueryBrandModel
    {
        public PartQueryBrandModel()
        {
            this.PartList = new System.Collections.ObjectModel.ObservableCollection<PartSingleModel>();
        }
        /// <summary>
        /// 品牌分类code 检索区分
        /// </summary>
        public string BrandTypeCode { get; set; }
        /// <summary>
        /// 品牌分类
        /// </summary>
        public string BrandType { get; set; }
        /// <summary>
        /// 品牌ID
        /// </summary>
        public string BrandId { get; set; }
        /// <summary>
        /// 品牌名称
        /// </summary>
        public string BrandName { get; set; }
        /// <summary>
        /// 推荐配件关系，多个配件用','分割
        /// </summary>
        private string partGroup;

        public string PartGroup
        {
            get { return partGroup; }
            set { partGroup = value;
                // Blank or null input is stored but adds nothing; each set appends to PartList
                // without clearing it, so assigning twice doubles the entries.
                if(!string.IsNullOrWhiteSpace(partGroup)){
                    // Split keeps empty and untrimmed pieces: "A, B" yields "A" and " B", and
                    // "A,,B" yields three entries, one of them empty.
                    String[] partStr = partGroup.Split(',');
                    if (partStr != null && partStr.Length > 0)
                    {
                        foreach (String str in partStr)
                        {
                            // Relies on PartList already existing, which the constructor provides;
                            // if PartList is replaced with null before PartGroup is set, this
                            // throws.
                            this.PartList.Add(new PartSingleModel { PartId = str });
                        }
                    }
                }

            }
        }
        /// <summary>
        /// 推荐配件图片地址
        /// </summary>
        public string Part_Photo { get; set; }
        public System.Collections.ObjectModel.ObservableCollection<PartSingleModel> PartList { get; set; }
    }

    public class PartSingleModel : NotificationObject
    {
        public string PartId { get; set; }

        private bool isChked;
        public bool IsChked
        {
            get { return isChked; }
            set { isChked = value;
            this.RaisePropertyChanged("IsChked");
            }
        }
    }
}
