/*
 * Represents one link from a part row to another part graphic and offers a command that opens it.
 * The constructor binds JumpToImageCmd to JumpToImage. When the command runs, it copies this row's
 * fields into a new EPCImagePartCodeModel and publishes it on EPCAccessoriesEvent through the
 * Prism event aggregator from the service locator. Whatever subscribes to that event handles the
 * navigation. None of the properties notify on change.
 */
using ZalvaVel.Epc.EpcMain.Event;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.ViewModel;
using Microsoft.Practices.ServiceLocation;
using System.Windows.Input;

namespace ZalvaVel.Epc.EpcMain.Model
{
    public class DALDARAJumpModel : NotificationObject
    {
        public DALDARAJumpModel()
        {
            // DelegateCommand built with only an action, so the command is always executable.
            JumpToImageCmd = new DelegateCommand(JumpToImage);
        }

        public long detail_id { get; set; }

        /// <summary>
        /// 图号
        /// </summary>
        public string image_dispcode { get; set; }
        public string pos { get; set; }
        /// <summary>
        /// 车型编号
        /// </summary>
        public string series_number { get; set; }
        public string main_number { get; set; }
        public string sub_number { get; set; }
        /// <summary>
        /// 部件图ID
        /// </summary>
        public string image_id { get; set; }
        /// <summary>
        /// 零件编号
        /// </summary>
        public string part_number { get; set; }
        /// <summary>
        /// 页码
        /// </summary>
        public string page_number { get; set; }
        /// <summary>
        /// 图片大小
        /// </summary>
        public long image_size { get; set; }
        /// <summary>
        /// 图片名字
        /// </summary>
        public string image_name { get; set; }

        public string DispText { get; set; }

        public ICommand JumpToImageCmd { get; set; }

        public void JumpToImage()
        {
            // The mapping renames fields: series_number becomes CatalogCode, image_id becomes
            // ImageCode, image_dispcode becomes ImageDispCode, and pos becomes Pots. Members not
            // set here keep their defaults in the published model.
            var part = new EPCImagePartCodeModel()
            {
                PartCode = this.part_number,
                MainGpCode = this.main_number,
                SubGpCode = this.sub_number,
                ImageCode = this.image_id,
                ImageDispCode = this.image_dispcode,
                PageNumber = this.page_number,
                CatalogCode = this.series_number,
                ImageSize = this.image_size,
                ImageName = this.image_name,
                Pots = this.pos,
                ImageDescription = this.ImageDescription,
                BrandId = this.BrandId,
                BrandName = this.BrandName,
                GrpCode = this.GrpCode,
                GrpName = this.GrpName
            };

            // ServiceLocator.Current must be configured before this runs. A fresh model is built
            // on each call, so a subscriber that keeps it is not affected by later edits to this
            // row.
            ServiceLocator.Current.GetInstance<IEventAggregator>().GetEvent<EPCAccessoriesEvent>().Publish(part);
        }

        public string ImageDescription { get; set; }

        public string BrandId { get; set; }

        public string BrandName { get; set; }

        public string GrpCode { get; set; }

        public string GrpName { get; set; }
    }
}
