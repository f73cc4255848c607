using System;

namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 铭牌图片文件检测响应参数实体
    /// </summary>
    public class VehicleNameplateResponseModel
    {
        /// <summary>
        /// 车型
        /// eg: ZJU7210A51BAR
        /// </summary>
        public string VehicleModel { get; set; }
        
        /// <summary>
        /// 发动机型号
        /// eg: 2ZR-FXE
        /// </summary>
        public string EngineModel { get; set; }
        
        /// <summary>
        /// 生产日期
        /// eg: 2016-6-13
        /// </summary>
        public DateTime ManufactureDate { get; set; }
        
        /// <summary>
        /// 生产型式
        /// eg: C70301
        /// </summary>
        public string ApplicableType { get; set; }
        
        /// <summary>
        /// 车身内饰
        /// eg: ZADON171EXS005
        /// </summary>
        public string BodyInterior { get; set; }

        /// <summary>
        /// 铭牌图片文件(Base64)
        /// </summary>
        public string ImageBase64 { get; set; }

        /// <summary>
        /// 铭牌图片文件检测结果
        /// eg: 第0门类证书第2项, VIN码不符合标准; 第0门类证书第4项, 发动机型号不符合标准; 第0门类证书第5项, 生产日期不符合标准; 第0门类证书第14项, 生产企业代码不符合标准; 第0门类证书第17项, 生产型式不符合标准; 第0门类证书第23项, 车身内外饰颜色编码不符合标准; 第0门类证书第24项, 车身质量不符合标准
        /// </summary>
        public string VerifyResult { get; set; }
    }
}
