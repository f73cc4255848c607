/*
 * Wraps a recognised vehicle nameplate for the user to confirm. The constructor decodes the
 * plate's Base64 image, if there is one, into NamePlateImage. GetVin sends the plate, together
 * with the stored factory number, VIN and auth code, to VinHelper.GetVin on a background task.
 * VinList is filled only when that task runs, so callers should read it in the onDecoded callback.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Media;
using Microsoft.Practices.Prism.ViewModel;
using ZalvaVel.Epc.EpcMain.Utils;
using ZalvaVel.Epc.Infrastructure.Vin;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;

namespace ZalvaVel.Epc.EpcMain.ViewModel
{
    /// <summary>
    /// 铭牌识别确认: 用识别出的铭牌信息解码VIN
    /// </summary>
    public class OcrNamePlateViewModel : NotificationObject
    {
        private readonly string facNumber;
        private readonly string vinCode;
        private readonly string authCode;

        public OcrNamePlateViewModel(string facNumber, string vinCode, string authCode, VehicleNameplateResponseModel md)
        {
            this.facNumber = facNumber;
            this.vinCode = vinCode;
            this.authCode = authCode;
            NamePlate = md;
            // A missing model or a blank ImageBase64 leaves the image null.
            NamePlateImage = md == null || string.IsNullOrWhiteSpace(md.ImageBase64) ? null : ImageHelper.BytesToImage(Convert.FromBase64String(md.ImageBase64));
        }

        /// <summary>
        /// 识别出的铭牌
        /// </summary>
        public VehicleNameplateResponseModel NamePlate { get; set; }

        public ImageSource NamePlateImage { get; set; }

        /// <summary>
        /// 解码结果
        /// </summary>
        public List<VinCodeContent> VinList { get; set; }

        /// <summary>
        /// 按铭牌解码VIN, 有结果时回调
        /// </summary>
        public void GetVin(Action onDecoded)
        {
            // The callback runs on the task's thread. When nothing decodes, an error message is
            // shown and onDecoded is never called.
            Task.Factory.StartNew(() =>
            {
                VinList = VinHelper.GetVin(facNumber, vinCode, authCode, "", NamePlate);
                if (VinList.Count > 0)
                {
                    onDecoded();
                }
                else
                {
                    TopMessage.Error("VIN码解析失败");
                }
            });
        }
    }
}
