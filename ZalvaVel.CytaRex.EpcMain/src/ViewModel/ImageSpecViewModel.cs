/*
 * Keeps the part images and specs for one part query and lets a bound view page through them.
 * Initial stores the query keys, then GetRealImageList fetches the entries on a background task,
 * adds them to ImageList and shows the first one. ShowSpec fills the bound name, spec, page text
 * and image for one entry, and the previous and next commands call it with the current index minus
 * or plus one. Clear empties the list and resets the index, so entries from an earlier query are
 * gone before the next load.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using ZalvaVel.Common.Log;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.CytaRex.EpcMain.Common;
using ZalvaVel.Epc.Infrastructure.Utils;
using ZalvaVel.Epc.Models.Models;

namespace ZalvaVel.CytaRex.EpcMain.ViewModel
{
    /// <summary>
    /// 实物图与规格 (gethorrealimage); the same view model as 007's, on this module's DataLoader.
    /// </summary>
    public class ImageSpecViewModel : NotificationObject
    {
        public ImageSpecViewModel()
        {
            ImageList = new List<HorRealImageExtendModel>();
            // At the first entry this asks for index -1, which ShowSpec rejects, so the view stays
            // where it is.
            PreSpecCmd = new DelegateCommand(() => ShowSpec(CurSpecIndex - 1));
            NextSpecCmd = new DelegateCommand(() => ShowSpec(CurSpecIndex + 1));
        }

        public string AuthId { get; set; }
        public string FacNum { get; set; }
        public string PartNum { get; set; }
        public string BrandNum { get; set; }
        public string FacType { get; set; }

        private string partName;
        public string PartName
        {
            get { return partName; }
            set { partName = value; RaisePropertyChanged("PartName"); }
        }

        private string facName;
        public string FacName
        {
            get { return facName; }
            set { facName = value; RaisePropertyChanged("FacName"); }
        }

        private string spec;
        public string Spec
        {
            get { return spec; }
            set { spec = value; RaisePropertyChanged("Spec"); }
        }

        private ImageSource displayImage;
        public ImageSource DisplayImage
        {
            get { return displayImage; }
            set { displayImage = value; RaisePropertyChanged("DisplayImage"); }
        }

        private string pageText;
        public string PageText
        {
            get { return pageText; }
            set { pageText = value; RaisePropertyChanged("PageText"); }
        }

        public int CurSpecIndex { get; set; }

        public List<HorRealImageExtendModel> ImageList { get; set; }

        public ICommand PreSpecCmd { get; set; }
        public ICommand NextSpecCmd { get; set; }

        /// <summary>
        /// Only stores the query keys; GetRealImageList loads.
        /// </summary>
        public void Initial(string authId, string facNum, string partNum, string brandNum, string facType)
        {
            AuthId = authId;
            FacNum = facNum;
            PartNum = partNum;
            BrandNum = brandNum;
            FacType = facType;
        }

        public void GetRealImageList()
        {
            Task.Factory.StartNew(() =>
            {
                // Runs off the UI thread, and the returned entries are added to whatever ImageList
                // already holds.
                var result = DataLoader.GetHorRealImage(AuthId, FacNum, PartNum, FacType, BrandNum);
                // A null or empty result leaves the list and the display unchanged.
                if (result != null && result.Length > 0)
                {
                    ImageList.AddRange(result);
                    ShowSpec(0);
                }
            });
        }

        /// <summary>
        /// Shows entry index (0-based) when it exists; the page text is 1-based, e.g. "2/4".
        /// </summary>
        private void ShowSpec(int index)
        {
            // With 4 entries and the view at index 3, Next asks for index 4, which fails this
            // check, so the page text stays "4/4".
            if (index < 0 || index >= ImageList.Count)
            {
                return;
            }
            CurSpecIndex = index;
            var item = ImageList[index];
            PartName = item.part_name;
            FacName = item.fac_name;
            Spec = item.part_spec;
            PageText = string.Format("{0}/{1}", index + 1, ImageList.Count);
            try
            {
                // A blank image name keeps the previously shown image in place, even though the
                // text fields above have already changed.
                if (!string.IsNullOrWhiteSpace(item.image_name))
                {
                    // The bitmap is built and assigned on the UI dispatcher, so the ImageSource
                    // belongs to the thread that renders it. A failure here is only logged.
                    CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() => DisplayImage = ImageExtendHelper.ByteArrayToBitmapImage(3, "0", item.image_name)));
                }
            }
            catch (Exception ex)
            {
                Logger.Error("ShowSpec", ex);
            }
        }

        public void Clear()
        {
            PageText = Spec = string.Empty;
            DisplayImage = null;
            ImageList.Clear();
            CurSpecIndex = 0;
        }
    }
}
