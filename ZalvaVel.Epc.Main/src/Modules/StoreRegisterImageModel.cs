namespace ZalvaVel.Epc.Main.Modules
{
    /// <summary>
    /// 店铺注册照片: ImageType DIC018001 身份证, DIC018005 营业执照, DIC018010 实体店; ImageFile is base64.
    /// </summary>
    public class StoreRegisterImageModel
    {
        public string ImageType { get; set; }
        public string ImageFile { get; set; }
    }
}
