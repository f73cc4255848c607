using System;
using Microsoft.Practices.Prism.ViewModel;
using Microsoft.Practices.Prism.Commands;
using System.Windows.Input;

namespace ZalvaVel.Epc.Events.Models
{
    /// <summary>
    /// HorJump
    /// </summary>
    public class HorJumpModel : NotificationObject
    {
        /// <summary>
        /// The model keeps the row's diagram and part fields so a view can bind JumpToImageCmd per
        /// row.
        /// </summary>
        public HorJumpModel()
        {
            // The command is created once per instance and runs JumpToImage with no parameter.
            // DelegateCommand built without a can-execute delegate is always enabled, so the jump
            // can fire even when the image fields are still null.
            JumpToImageCmd = new DelegateCommand(JumpToImage);
        }

        /// <summary>
        /// detail_id
        /// </summary>
        public Int64 detail_id { get; set; }

        /// <summary>
        /// image_dispcode
        /// </summary>
        public string image_dispcode { get; set; }

        /// <summary>
        /// pos 
        /// </summary>
        public string pos { get; set; }

        /// <summary>
        /// series_number 
        /// </summary>
        public string series_number { get; set; }

        /// <summary>
        /// main_number 
        /// </summary>
        public string main_number { get; set; }

        /// <summary>
        /// sub_number 
        /// </summary>
        public string sub_number { get; set; }

        /// <summary>
        /// image_id
        /// </summary>
        public string image_id { get; set; }

        /// <summary>
        /// part_number
        /// </summary>
        public string part_number { get; set; }

        /// <summary>
        /// page_number 
        /// </summary>
        public string page_number { get; set; }

        /// <summary>
        /// image_size 
        /// </summary>
        public Int64 image_size { get; set; }

        /// <summary>
        /// image_name 
        /// </summary>
        public string image_name { get; set; }

        /// <summary>
        /// DispText 
        /// </summary>
        public string DispText { get; set; }

        /// <summary>
        /// image_desc
        /// </summary>
        public string  ImageDescription { get; set; }

        /// <summary>
        /// JumpToImageCmd
        /// </summary>
        public ICommand JumpToImageCmd { get; set; }

        /// <summary>
        /// JumpToImage
        /// </summary>
        public void JumpToImage()
        {
            // Copies this row's diagram fields onto a new EPCAccPartCodeModel and publishes it on
            // the shared CytaRexAccessoriesEvent instance. A field added to this model reaches
            // subscribers only if it is mapped here too, and several names change on the way: pos
            // becomes Pots, part_number becomes PartId, and main_number and sub_number become
            // MainId and SubId.
            CytaRexAccessoriesEvent.Instance.Publish(new EPCAccPartCodeModel()
            {
                DispCode = this.image_dispcode,
                MainId = this.main_number,
                SubId = this.sub_number,
                ImageName = this.image_name,
                ImageId = this.image_id,
                PageNum = this.page_number,
                SeriesNum = this.series_number,
                PartId = this.part_number,
                Pots = this.pos,
                ImageDesc = this.ImageDescription
            });
        }
    }
}
