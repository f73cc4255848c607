/*
 * Shows one parts-structure drawing at a time together with the parts placed on it, and lets the
 * view page through a list of drawings. InitialPara stores the query conditions and the part to
 * locate, then builds the drawing list on a background task, either from the list it is given or
 * by looking drawings up by part number, and calls ShowImage. ShowImage does its cache check and
 * data loading off the UI thread and marshals the picture, part list and selection onto the UI
 * dispatcher. PreCmd and NextCmd reuse ShowImage with CurIndex one lower or higher, so InitialPara
 * must run first to set Para.
 */
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows.Media;
using ZalvaVel.Common.Log;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Epc.Infrastructure.Common;
using ZalvaVel.Epc.Infrastructure.Models;
using ZalvaVel.Epc.Infrastructure.Utils;
using ZalvaVel.Epc.Models.Models;

namespace ZalvaVel.Epc.Infrastructure.ViewModel
{
    /// <summary>
    /// 零件结构图：图片及图上的零件 (横向目录画面和发布画面共用)
    /// </summary>
    public class AccessoriesGraphicViewModel : NotificationObject
    {
        public AccessoriesGraphicViewModel()
        {
            ImageList = new List<HorImageModel>();
            PartList = new ObservableCollection<HorImagePartModel>();
            // Paging runs on a thread-pool task; stepping past either end is ignored by
            // ShowImage's bounds check, so CurIndex stays put.
            PreCmd = new DelegateCommand(() => Task.Factory.StartNew(() => ShowImage(CurIndex - 1)));
            NextCmd = new DelegateCommand(() => Task.Factory.StartNew(() => ShowImage(CurIndex + 1)));
        }

        /// <summary>
        /// 查询条件 (车型、厂家)
        /// </summary>
        public HorMainVMModel Para { get; private set; }

        /// <summary>
        /// 要定位的零件号
        /// </summary>
        public string PartId { get; private set; }

        /// <summary>
        /// Replaced wholesale by InitialPara; ShowImage indexes into it, and PageText shows its
        /// count.
        /// </summary>
        public List<HorImageModel> ImageList { get; private set; }

        /// <summary>
        /// Zero-based position of the drawing last shown; it is set before the data loads, so it
        /// moves even when loading then fails.
        /// </summary>
        public int CurIndex { get; private set; }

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

        /// <summary>
        /// 图上的零件
        /// </summary>
        public ObservableCollection<HorImagePartModel> PartList { get; private set; }

        private HorImagePartModel selPart;
        public HorImagePartModel SelPart
        {
            get { return selPart; }
            set { selPart = value; RaisePropertyChanged("SelPart"); }
        }

        public ICommand PreCmd { get; private set; }
        public ICommand NextCmd { get; private set; }

        /// <summary>
        /// Shows drawing index of images; with no images, the drawings holding partId
        /// (getstructimagefrompartid) are looked up first. The part partId is selected in the
        /// drawing's part list.
        /// </summary>
        public void InitialPara(HorMainVMModel para, int index, string partId, string facNum, List<HorImageModel> images)
        {
            Para = para;
            PartId = partId;
            Task.Factory.StartNew(() =>
            {
                // A supplied images list is used as it is; only when it is null are drawings
                // fetched by part number, and a null service reply is treated as no drawings,
                // giving an empty list.
                ImageList = images ?? (DataLoader.GetStructImageFromPartId(para.GlobalFacId, new HorStructImageCondition
                {
                    vincode = para.GlobalVinCode,
                    fac_number = facNum,
                    grp_id = para.GlobalGrpId,
                    brand_number = para.GlobalBrandId,
                    series_number = para.GlobalSeriesNum,
                    models = para.GlobalModelId,
                    modelyear = para.GlobalYears,
                    part_number = partId
                }) ?? new HorStructImageModel[0]).Select(P => new HorImageModel
                {
                    fac_number = P.fac_number,
                    series_number = P.series_number,
                    main_number = P.main_number,
                    sub_number = P.sub_number,
                    image_number = P.image_number,
                    page_number = P.page_number,
                    image_dispcode = P.image_dispcode,
                    image_id = P.image_id,
                    image_description = P.image_description,
                    flag = P.flag,
                    image_name = P.image_name,
                    image_abbr = P.image_abbr
                }).ToList();
                // A negative index is raised to 0; an index past the end, or an empty list, shows
                // nothing.
                ShowImage(Math.Max(index, 0));
            });
        }

        /// <summary>
        /// Loads drawing index (downloaded once into the local cache) and its parts
        /// (gethorimagepartvinlist); an index outside the list does nothing.
        /// </summary>
        private void ShowImage(int index)
        {
            if (index < 0 || index >= ImageList.Count)
            {
                return;
            }
            try
            {
                CurIndex = index;
                var image = ImageList[index];
                // One-based counter: for example, index 2 of 5 drawings gives "3/5 " followed by
                // the description.
                PageText = string.Format("{0}/{1} {2}", index + 1, ImageList.Count, image.image_description);
                // Type 1 is passed to the image helper for both the cache check and the download,
                // so the file can be read locally afterwards.
                if (!ImageExtendHelper.isExistsLocalImg(1, image.fac_number, image.image_name))
                {
                    ImageExtendHelper.GetImagesFromeServer(1, image.fac_number, image.image_name);
                }
                var parts = DataLoader.GetImagePartVinList(Para.GlobalManufacturerId, new HorPartVinCondition
                {
                    pvincode = Para.GlobalVinCode,
                    pfac = image.fac_number,
                    pseries = Para.GlobalSeriesNum,
                    pmyear = Para.GlobalYears,
                    pmodels = Para.GlobalModelId,
                    pimageid = image.image_id,
                    pmain = image.main_number,
                    psub = image.sub_number,
                    pcompanycode = Para.GlobalCompanyId,
                    pbrandnumber = Para.GlobalBrandId,
                    pgrpid = Para.GlobalGrpId
                });
                // PartList is bound to the view, so it and the image are changed on the UI thread;
                // Invoke waits for that work to finish.
                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                {
                    DisplayImage = ImageExtendHelper.ByteArrayToBitmapImage(1, image.fac_number, image.image_name);
                    PartList.Clear();
                    foreach (var part in parts ?? new HorImagePartModel[0])
                    {
                        PartList.Add(part);
                    }
                    // Stays null when PartId is blank or no part on this drawing has that number;
                    // with duplicates the first match is selected.
                    SelPart = PartList.FirstOrDefault(P => !string.IsNullOrWhiteSpace(PartId) && P.part_number == PartId);
                }));
            }
            catch (Exception ex)
            {
                // Errors from loading or display are logged and swallowed, so a failed drawing
                // raises nothing to the caller or the paging task.
                Logger.Error("AccessoriesGraphic", ex);
            }
        }
    }
}
