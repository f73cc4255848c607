using System.IO;

namespace ZalvaVel.Epc.EpcMain.Model
{
    /// <summary>
    /// EPC图片信息
    /// </summary>
    public class EpcImagePage
    {
        /// <summary>
        /// 图片详细编码
        /// </summary>
        public string Image_IdEx
        {
            get
            {
                // Built once from Image_Id and Image_Detail. Example: "B3" and "2" give "B3 - 2".
                // Later edits to those fields are ignored.
                if (string.IsNullOrEmpty(_imagge_idex))
                {
                    _imagge_idex = string.Format("{0} - {1}", this.Image_Id, string.IsNullOrEmpty(this.Image_Detail) ? "0" : this.Image_Detail);
                }
                return _imagge_idex;
            }
        }
        /// <summary>
        /// 图片编码
        /// </summary>
        public string Image_Id { get; set; }
        /// <summary>
        /// 图片名称
        /// </summary>
        public string Image_Name { get; set; }
        /// <summary>
        /// 图片宽
        /// </summary>
        public int Width { get; set; }
        /// <summary>
        /// 图片高
        /// </summary>
        public int Height { get; set; }
        /// <summary>
        /// 坐X
        /// </summary>
        public int Point_W { get; set; }
        /// <summary>
        /// 坐Y
        /// </summary>
        public int Point_H { get; set; }
        /// <summary>
        /// 车型编码
        /// </summary>
        public string Catalog_Code { get; set; }
        /// <summary>
        /// 复合组编码
        /// </summary>
        public string Group_Code { get; set; }
        /// <summary>
        /// 主复合组编码
        /// </summary>
        public string Subject { get; set; }
        /// <summary>
        /// 图片说明（英）
        /// </summary>
        public string Description_EN { get; set; }
        /// <summary>
        /// 图片说明（中）
        /// </summary>
        public string Description_CN { get; set; }
        /// <summary>
        /// 图片流
        /// </summary>
        public Stream ImageStream { get; set; }

        /// <summary>
        /// 图注编码
        /// </summary>
        public string Page_Id { get; set; }

        /// <summary>
        /// 图注（中）
        /// </summary>
        public string PageDetail_CN { get; set; }

        /// <summary>
        /// 图注（英）
        /// </summary>
        public string PageDetail_EN { get; set; }

        /// <summary>
        /// 图片最小细分的单位
        /// </summary>
        public string Image_Code { get; set; }

        /// <summary>
        /// 图片编码对应的位置
        /// </summary>
        public string Image_Detail { get; set; }

        /// <summary>
        /// Starts empty so the first read of Image_IdEx computes the key.
        /// </summary>
        private string _imagge_idex = string.Empty;
    }
}
