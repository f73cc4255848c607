namespace ZalvaVel.Epc.EpcMain.Model
{
    /// <summary>
    /// EpcImage
    /// </summary>
    public class EpcImage
    {
        /// <summary>
        /// 车型Code
        /// </summary>
        public string Catalog_Code { get; set; }
        /// <summary>
        /// 均为0组的目录
        /// </summary>
        public string Group_Code { get; set; }
        /// <summary>
        /// 主INDEX目录下的副目录
        /// </summary>
        public string Subject { get; set; }
        /// <summary>
        /// Image_Id
        /// </summary>
        public string Image_Id { get; set; }
        /// <summary>
        /// 中文描述（空格分隔）
        /// </summary>
        public string Description_CN { get; set; }
        /// <summary>
        /// 英文描述（空格分隔）
        /// </summary>
        public string Description_EN { get; set; }
        /// <summary>
        /// 页数
        /// </summary>
        public int Page_Count { get; set; }
        /// <summary>
        /// Image_Detial
        /// </summary>
        public string Image_Detail { get; set; }

        /// <summary>
        /// Cache for Image_IdEx, filled on first read.
        /// </summary>
        private string _iamge_idex;
        /// <summary>
        /// Image_IdEx
        /// </summary>
        public string Image_IdEx
        {
            // The value is computed once. Later changes to Image_Id or Image_Detail are not
            // reflected while the cache is non-blank. Example: Image_Id "A12" with no detail gives
            // "A12 - 0".
            get
            {
                if (string.IsNullOrWhiteSpace(_iamge_idex))
                {
                    // A missing Image_Detail is shown as "0" so the key always has two parts.
                    _iamge_idex = string.Format("{0} - {1}", this.Image_Id, string.IsNullOrEmpty(this.Image_Detail) ? "0" : this.Image_Detail);
                }
                return _iamge_idex;
            }
        }

        /// <summary>
        /// Image_Name
        /// </summary>
        public string Image_Name { get; set; }
        /// <summary>
        /// Image_Code
        /// </summary>
        public string Image_Code { get; set; }
        /// <summary>
        /// Width
        /// </summary>
        public int Width { get; set; }
        /// <summary>
        /// Height
        /// </summary>
        public int Height { get; set; }
    }
}
