namespace EpcUpdater
{
    /// <summary>
    /// Holds the details of one update package; every field is kept as a string, including the size
    /// and version number.
    /// </summary>
    public class ProductVersion
    {
        /// <summary>
        /// 版本迭代号1.0.0.0
        /// </summary>
        public string VersionCode { get; set; }
        /// <summary>
        /// 版本更新类型 bug修改 功能升级
        /// </summary>
        public string VersionType { get; set; }
        /// <summary>
        /// 更新压缩包存放本地路径
        /// </summary>
        public string ZipFilePath { get; set; }
        /// <summary>
        /// zip名称
        /// </summary>
        public string FileName { get; set; }
        /// <summary>
        /// zip压缩包解压根目录
        /// </summary>
        public string RootDir { get; set; }
        /// <summary>
        /// 更新包压缩后的大小
        /// </summary>
        public string FileSize { get; set; }
    }
}
