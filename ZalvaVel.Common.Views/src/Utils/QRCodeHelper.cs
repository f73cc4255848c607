using System.Drawing;
using ThoughtWorks.QRCode.Codec;

namespace ZalvaVel.Util
{
    /// <summary>
    /// 生成二维码图片(版本自动, M级纠错)
    /// </summary>
    public static class QRCodeHelper
    {
        public static Bitmap CreateQRImage(string content)
        {
            QRCodeEncoder encoder = new QRCodeEncoder();
            encoder.QRCodeEncodeMode = QRCodeEncoder.ENCODE_MODE.BYTE;
            encoder.QRCodeVersion = 0;
            encoder.QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.M;
            encoder.QRCodeScale = 4;
            return encoder.Encode(content);
        }
    }
}
