/*
 * Bindable image tile for an illustration group. It holds identifiers, page and group codes, model
 * applicability fields and two bitmaps, one for display and one original. A new tile starts
 * enabled with a one-pixel border in a fixed color, so selection highlighting works by changing
 * SelBorderBrush and SelBorderThickness. Display-related setters raise PropertyChanged on every
 * assignment without comparing to the old value. Codes such as ImageId, PageCode, PageX and PageY
 * are plain auto-properties whose later changes bindings will not see.
 */
using Microsoft.Practices.Prism.ViewModel;
using System.Windows.Media.Imaging;
using System.Windows;

namespace ZalvaVel.Epc.EpcMain.Model
{
    /// <summary>
    /// 魔法绘图Image属性
    /// </summary>
    public class EPCImageGroupModel : NotificationObject
    {
        /// <summary>
        /// Starts at zero until a sequence number is assigned.
        /// </summary>
        private int imageNo;
        private BitmapImage displayImage;
        /// <summary>
        /// Kept as a color string rather than a Brush, so whatever consumes it has to convert it.
        /// Assigned values should therefore stay in a color format like this default.
        /// </summary>
        private string selBorderBrush = "#6DAAD7";
        /// <summary>
        /// Thickness is a struct, so each tile holds its own value. Assigning a new Thickness
        /// notifies, but changing a copy read from the getter has no effect on the tile.
        /// </summary>
        private Thickness selBorderThickness = new Thickness(1);
        /// <summary>
        /// Tiles start clickable until a caller disables them.
        /// </summary>
        private bool isEnableState = true;

        /// <summary>
        /// 图片序号
        /// </summary>
        public int ImageNo
        {
            get { return imageNo; }
            set
            {
                // Stores the value before notifying, so handlers read the new number.
                imageNo = value;
                RaisePropertyChanged("ImageNo");
            }
        }
        /// <summary>
        /// ImageId
        /// </summary>
        public string ImageId { get; set; }
        /// <summary>
        /// Image编码
        /// </summary>
        public string ImageCode { get; set; }
        /// <summary>
        /// 显示编码
        /// </summary>
        public string ImageDispcode { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string ImageName { get; set; }
        /// <summary>
        /// 略称
        /// </summary>
        public string ImageAbbr { get; set; }
        /// <summary>
        /// 图片名称
        /// </summary>
        public string OrgImageName { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        public string ImageDescription { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string ImageRemark { get; set; }
        /// <summary>
        /// 备考
        /// </summary>
        public string ImageMemo { get; set; }
        /// <summary>
        /// 页面使用的Id
        /// </summary>
        public string PageFlag { get; set; }
        /// <summary>
        /// 页面的名称
        /// </summary>
        public string PageName { get; set; }
        /// <summary>
        /// 画面Code
        /// </summary>
        public string PageCode { get; set; }
        /// <summary>
        /// 画面图片宽
        /// </summary>
        public string PageX { get; set; }
        /// <summary>
        /// 画面图片高
        /// </summary>
        public string PageY { get; set; }

        /// <summary>
        /// 主分组Code
        /// </summary>
        public string SubCode { get; set; }

        /// <summary>
        /// 副分组Code
        /// </summary>
        public string MainCode { get; set; }

        /// <summary>
        /// 显示图片
        /// </summary>
        public BitmapImage DisplayImage
        {
            // DisplayImage and OrgImage are independent. Replacing the shown bitmap leaves the
            // original untouched, and setting one never updates the other.
            get { return displayImage; }
            set
            {
                // BitmapImage is a DispatcherObject, so one created on a worker thread must be
                // frozen before the view thread can render it.
                displayImage = value;
                RaisePropertyChanged("DisplayImage");
            }
        }

        /// <summary>
        /// 原图
        /// </summary>
        private BitmapImage _orgimage;

        public BitmapImage OrgImage
        {
            get { return _orgimage; }
            set
            {
                // Notifies on every assignment; null is accepted and raised like any other value.
                _orgimage = value;
                RaisePropertyChanged("OrgImage");
            }
        }

        /// <summary>
        /// 系列
        /// </summary>
        public string SeriesCode { get; set; }
        /// <summary>
        /// 彩图线颜色
        /// </summary>
        public string SelBorderBrush
        {
            // Returns the string exactly as stored; no validation happens here or in the setter.
            get { return selBorderBrush; }
            set
            {
                selBorderBrush = value;
                RaisePropertyChanged("SelBorderBrush");
            }
        }
        /// <summary>
        /// 彩图线厚度
        /// </summary>
        public Thickness SelBorderThickness
        {
            get { return selBorderThickness; }
            set
            {
                // Notifies even when an equal thickness is assigned.
                selBorderThickness = value;
                RaisePropertyChanged("SelBorderThickness");
            }
        }
        /// <summary>
        /// 是否可以点击
        /// </summary>
        public bool IsEnableState
        {
            get { return isEnableState; }
            set
            {
                // Raised on every set, so toggling the enabled state always refreshes bound
                // controls.
                isEnableState = value;
                RaisePropertyChanged("IsEnableState");
            }
        }
        /// <summary>
        /// 显示用的变色标志
        /// </summary>
        public int Flag { get; set; }
        /// <summary>
        /// 型式始
        /// </summary>
        private string _first_year;

        /// <summary>
        /// The years are strings, so any range check against them has to parse them first; they are
        /// stored exactly as given.
        /// </summary>
        public string First_Year
        {
            get { return _first_year; }
            set
            {
                _first_year = value;
                RaisePropertyChanged("First_Year");
            }
        }
        /// <summary>
        /// 型式终
        /// </summary>
        private string _last_year;

        /// <summary>
        /// Nothing keeps Last_Year at or after First_Year; each is stored independently.
        /// </summary>
        public string Last_Year
        {
            get { return _last_year; }
            set
            {
                _last_year = value;
                RaisePropertyChanged("Last_Year");
            }
        }
        /// <summary>
        /// 装着位置（左右型等）
        /// </summary>
        private string modelRelation;

        /// <summary>
        /// Stored as free text and notified on each assignment.
        /// </summary>
        public string ModelRelation
        {
            get { return modelRelation; }
            set
            {
                modelRelation = value;
                RaisePropertyChanged("ModelRelation");
            }
        }
        /// <summary>
        /// 发动机型式
        /// </summary>
        private string partEngine;

        /// <summary>
        /// Stored and notified like the other applicability fields; a null engine value is
        /// accepted.
        /// </summary>
        public string PartEngine
        {
            get { return partEngine; }
            set
            {
                partEngine = value;
                RaisePropertyChanged("PartEngine");
            }
        }
        /// <summary>
        /// 变速箱型式变速箱
        /// </summary>
        private string partTransmission;

        /// <summary>
        /// Accepts any string, including null, and notifies on each set.
        /// </summary>
        public string PartTransmission
        {
            get { return partTransmission; }
            set
            {
                partTransmission = value;
                RaisePropertyChanged("PartTransmission");
            }
        }
        /// <summary>
        /// GRADE（记录grade，车系降表命名珠景）
        /// </summary>
        private string grpGradeNumber;

        /// <summary>
        /// Stored as a string and notified on every assignment.
        /// </summary>
        public string GrpGradeNumber
        {
            get { return grpGradeNumber; }
            set
            {
                grpGradeNumber = value;
                RaisePropertyChanged("GrpGradeNumber");
            }
        }
        /// <summary>
        /// 图片大小
        /// </summary>
        public int ImageSize { get; set; }
        /// <summary>
        /// 图片是否可见
        /// </summary>
        private Visibility  itemVisible;

        /// <summary>
        /// The backing field starts at Visible, the zero value of Visibility, so tiles show until
        /// hidden.
        /// </summary>
        public Visibility ItemVisible
        {
            get { return itemVisible; }
            set { itemVisible = value;
            RaisePropertyChanged("ItemVisible");
            }
        }
        /// <summary>
        /// 是否有副组件
        /// </summary>
        public int ParentComponentId { get; set; }


        public string is_lockcode { get; set; }
        /// <summary>
        /// 备用使用码2
        /// </summary>
        public string CusCode2 { get; set; }
        /// <summary>
        /// 备用使用码3
        /// </summary>
        public string CusCode3 { get; set; }
    }
}
