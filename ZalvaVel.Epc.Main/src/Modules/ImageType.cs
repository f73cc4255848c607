namespace ZalvaVel.Epc.Main.Modules
{
    /// <summary>
    /// ImageExHelper 的图片类型 (1 Location, 0 SnapShot, 2 LocalIcon, 3 Real)
    /// </summary>
    public static class ImageType
    {
        /// <summary>
        /// 厂家图标
        /// </summary>
        public const int Manufacture = 2;
    }
}
