/*
 * Builds an editable ad image from server templates. LoadTemplate fetches the templates on a
 * background task, fills AdTempList on the UI dispatcher and selects the first one. Selecting a
 * template sets the background URI and turns its JSON layout into regions on AdCanvas. Each region
 * becomes a grid whose middle cell holds a WrapPanel of TextBlocks bound to this view model's text
 * properties through ProNameDic, so changes to BrandName, Contact and the like appear in the
 * layout. CreateAdTemplate renders Border to a PNG under the application's ad folder and keeps its
 * path in AdImageFilePath. AdCanvas, Border and BrandImage are supplied from outside; if AdCanvas
 * is missing, the layout step fails and is only logged.
 */
using ZalvaVel.Common.Log;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Epc.Infrastructure.Common;
using ZalvaVel.Epc.Infrastructure.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.WCFProxy.SelviRio;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace ZalvaVel.Epc.Infrastructure.ViewModel
{
    /// <summary>
    /// 广告模板
    /// </summary>
    public class AdTemplatesViewModel : NotificationObject
    {
        private string _Contact;
        private Dictionary<TextBlock, string> AdDic = new Dictionary<TextBlock, string>();
        /// <summary>
        /// Maps the Chinese field labels used in template JSON to the names of this class's
        /// properties. GetTextBlock binds through this map, and a label missing from it makes the
        /// layout step fail.
        /// </summary>
        private Dictionary<string, string> ProNameDic = new Dictionary<string, string>();
        /// <summary>
        /// Filled on the first GetFontWeight call.
        /// </summary>
        private Dictionary<string, FontWeight> FontWeightDict = new Dictionary<string, FontWeight>();
        public AdTemplatesViewModel()
        {
            AdTempList = new ObservableCollection<AdTemplateModel>();
            SetProNameDic();
        }
        /// <summary>
        /// 品牌图片
        /// </summary>
        public BitmapImage BrandImage { get; set; }

        private void SetProNameDic()
        {
            ProNameDic["品牌名称"] = "BrandName";
            ProNameDic["公司名称"] = "CompanyName";
            ProNameDic["联系人"] = "Contact";
            ProNameDic["手机"] = "HandNum";
            ProNameDic["电话"] = "TelePhone";
            ProNameDic["QQ"] = "QQ";
            ProNameDic["经营范围"] = "ManageScope";
            ProNameDic["促销信息"] = "SalesInfo";
        }
        /// <summary>
        /// 联系人
        /// </summary>
        public string Contact
        {
            get { return _Contact; }
            set { _Contact = value; RaisePropertyChanged("Contact"); }
        }
        /// <summary>
        /// 生成的广告图片名称
        /// </summary>
        public string AdImageName { get; set; }
        private string brandName;
        /// <summary>
        /// 品牌名称
        /// </summary>
        public string BrandName
        {
            get { return brandName; }
            set { brandName = value; RaisePropertyChanged("BrandName"); }
        }
        private string companyName;
        /// <summary>
        /// 公司名称
        /// </summary>
        public string CompanyName
        {
            get { return companyName; }
            set { companyName = value; RaisePropertyChanged("CompanyName"); }
        }
        private string handNum;
        /// <summary>
        /// 手机号码
        /// </summary>
        public string HandNum
        {
            get { return handNum; }
            set { handNum = value; RaisePropertyChanged("HandNum"); }
        }
        private string telePhone;
        /// <summary>
        /// 电话
        /// </summary>
        public string TelePhone
        {
            get { return telePhone; }
            set { telePhone = value; RaisePropertyChanged("TelePhone"); }
        }
        private string qq;
        /// <summary>
        /// QQ
        /// </summary>
        public string QQ
        {
            get { return qq; }
            set { qq = value; RaisePropertyChanged("QQ"); }
        }
        private string manageScope;
        /// <summary>
        /// 经营范围
        /// </summary>
        public string ManageScope
        {
            get { return manageScope; }
            set { manageScope = value; RaisePropertyChanged("ManageScope"); }
        }
        private string salesInfo;
        /// <summary>
        /// 促销信息
        /// </summary>
        public string SalesInfo
        {
            get { return salesInfo; }
            set { salesInfo = value; RaisePropertyChanged("SalesInfo"); }
        }
        /// <summary>
        /// 模板列表
        /// </summary>
        public ObservableCollection<AdTemplateModel> AdTempList { get; set; }

        private AdTemplateModel selTemp;
        public AdTemplateModel SelTemp
        {
            get { return selTemp; }
            set
            {
                // Setting a non-null template rebuilds the canvas at once. Setting null only
                // clears the selection and leaves the canvas as it is.
                selTemp = value; RaisePropertyChanged("SelTemp");
                if (value != null)
                {
                    SelAdTemp(value);
                }
            }
        }
        private string adTempUri;
        public string AdTempUri
        {
            get { return adTempUri; }
            set
            {
                adTempUri = value; RaisePropertyChanged("AdTempUri");
            }
        }

        public Border Border { get; set; }
        /// <summary>
        /// 广告画布
        /// </summary>
        public Grid AdCanvas { get; set; }

        public System.Windows.Input.ICommand CreateAdTemplateCmd { get; set; }
        public System.Windows.Input.ICommand SelAdTempCmd { get; set; }
        #region 乎函数

        public void LoadTemplate()
        {
            // The list is cleared on the calling thread before the background fetch, so repeated
            // loads do not duplicate entries. A null or empty result leaves the list empty and
            // selects nothing new.
            AdTempList.Clear();
            Task.Factory.StartNew(() =>
            {
                var lst = DataLoader.GetAdTempList();
                if (lst != null && lst.Length > 0)
                {
                    CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                    {
                        foreach (var item in lst)
                        {
                            AdTempList.Add(new AdTemplateModel()
                            {
                                Id = item.Id,
                                TempName = item.TempName,
                                TempType = item.TempType,
                                TempUri = item.TempUri,
                                TempValue = item.TempValue,
                                BackgroupUri = item.BackgroundUri
                            });
                        }
                        // Assigning SelTemp runs SelAdTemp through the property setter.
                        if (AdTempList.Count > 0)
                            SelTemp = AdTempList[0];
                    }));
                }
            });
        }

        public void SelAdTemp(AdTemplateModel model)
        {
            AdTempUri = model.BackgroupUri;
            SetAdFromTemp(model.TempValue);
        }

        public string AdImageFilePath { get; set; }
        /// <summary>
        /// 创建一个广告模板
        /// </summary>
        /// <returns></returns>
        public bool CreateAdTemplate()
        {
            try
            {

                // Each save writes a new file named by a GUID in N format, so earlier images are
                // not overwritten. The folder is created on first use.
                var path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ad");
                if (!System.IO.Directory.Exists(path))
                    System.IO.Directory.CreateDirectory(path);
                string strImageFilePath = Path.Combine(path, string.Format("{0}.png", Guid.NewGuid().ToString("N")));

                SaveToImage(Border, strImageFilePath);
                AdImageFilePath = strImageFilePath;
                TopMessage.Info("广告制作成功");
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error("CreateAdTemplate", ex);
                TopMessage.Error(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// 反序列化
        /// </summary>
        /// <param name="jeson"></param>
        /// <returns></returns>
        public List<AdMadeModel> DeserializeAdModel(string jeson)
        {
            try
            {
                // The template JSON is an object whose d member holds the region array. It is
                // parsed twice: once to reach d and once to type the array. Any parse error,
                // including a missing d or a root that is not an object, is logged and yields
                // null, which SetAdFromTemp treats as nothing to draw.
                return JsonConvert.DeserializeObject<List<AdMadeModel>>(((JObject)JsonConvert.DeserializeObject(jeson))["d"].ToString());
            }
            catch (Exception ex)
            {
                Logger.Error("解析广告位置等失败", ex);
                return null;
            }
        }
        /// <summary>
        /// 保存到图片
        /// </summary>
        /// <param name="ui"></param>
        /// <param name="fileName"></param>
        private void SaveToImage(FrameworkElement ui, string fileName)
        {
            // Renders at 96 DPI, so one pixel equals one device-independent unit of ActualWidth
            // and ActualHeight. The stream is closed in finally whether or not rendering succeeds.
            FileStream fs = new FileStream(fileName, FileMode.Create);
            try
            {
                RenderTargetBitmap rtb = new RenderTargetBitmap((int)ui.ActualWidth, (int)ui.ActualHeight, 96d, 96d, PixelFormats.Pbgra32);
                rtb.Render(ui);
                PngBitmapEncoder encoder = new PngBitmapEncoder();

                encoder.Frames.Add(BitmapFrame.Create(rtb));
                encoder.Save(fs);
            }
            finally
            {
                fs.Close();

            }
        }
        /// <summary>
        /// 从模板生成广告
        /// </summary>
        /// <param name="jeson"></param>
        private void SetAdFromTemp(string jeson)
        {
            var lst = DeserializeAdModel(jeson);
            // A null or empty layout leaves the current canvas content unchanged.
            if (lst != null && lst.Count > 0)
            {
                SetTextBlock(lst);

            }
        }
        /// <summary>
        /// 设置对应的TextBlock
        /// </summary>
        /// <param name="lst"></param>
        private void SetTextBlock(List<AdMadeModel> lst)
        {
            try
            {
                // The canvas is cleared first, so every rebuild re-adds the regions and then the
                // brand logo.
                AdCanvas.Children.Clear();
                foreach (var model in lst)
                {

                    // Regions without data are skipped entirely.
                    if (model.data != null)
                    {
                        // Each region is a 3x3 grid that fills the canvas. Row 0 and column 0 push
                        // the content Y and X pixels in. The middle cell is H pixels tall and W
                        // pixels wide, or Auto width when W is 0. The star row and column absorb
                        // the rest. For example, X 20, Y 60, W 0 and H 30 place a content-sized
                        // cell 30 pixels tall, 20 pixels from the left and 60 from the top.
                        Grid gy = new Grid();
                        RowDefinition r0 = new RowDefinition()
                        {
                            Height = new GridLength(model.Y, GridUnitType.Pixel)
                        };
                        RowDefinition r1 = new RowDefinition()
                        {
                            Height = new GridLength(model.H, GridUnitType.Pixel)
                        };
                        RowDefinition r2 = new RowDefinition()
                        {
                            Height = new GridLength(1, GridUnitType.Star)
                        };
                        ColumnDefinition c0 = new ColumnDefinition()
                        {
                            Width = new GridLength(model.X, GridUnitType.Pixel)
                        };
                        ColumnDefinition c1 = new ColumnDefinition()
                        {
                            Width = new GridLength(model.W, model.W == 0 ? GridUnitType.Auto : GridUnitType.Pixel)
                        };
                        ColumnDefinition c2 = new ColumnDefinition()
                        {
                            Width = new GridLength(1, GridUnitType.Star)
                        };
                        gy.ColumnDefinitions.Add(c0);
                        gy.ColumnDefinitions.Add(c1);
                        gy.ColumnDefinitions.Add(c2);
                        gy.RowDefinitions.Add(r0);
                        gy.RowDefinitions.Add(r1);
                        gy.RowDefinitions.Add(r2);
                        WrapPanel wrap = new WrapPanel();
                        // HA and VA must be exact enum member names such as Left or Center. This
                        // Enum.Parse is case-sensitive, and an unknown name throws. The outer
                        // catch then logs the error, and the remaining regions and the logo are
                        // not added.
                        wrap.HorizontalAlignment = (HorizontalAlignment)Enum.Parse(typeof(HorizontalAlignment), model.HA);
                        wrap.VerticalAlignment = (VerticalAlignment)Enum.Parse(typeof(VerticalAlignment), model.VA);
                        int index = 1;
                        foreach (AdMadeDataModel adModel in model.data)
                        {
                            TextBlock block = GetTextBlock(adModel);
                            // Every TextBlock after the first gets a 5-pixel left margin to space
                            // the items inside the WrapPanel.
                            if (index != 1)
                            {
                                block.Margin = new Thickness() { Left = 5 };
                            }
                            index++;
                            wrap.Children.Add(block);
                        }
                        gy.Children.Add(wrap);
                        Grid.SetColumn(wrap, 1);
                        Grid.SetRow(wrap, 1);
                        AdCanvas.Children.Add(gy);
                    }
                }
                // The brand logo sits in a fixed 40x40 box, 20 pixels from the left and 14 from
                // the top. It is drawn over the regions because it is added last.
                Border border = new Border()
                {
                    Height = 40,
                    Width = 40,
                    Background = new ImageBrush() { ImageSource = BrandImage },
                    Margin = new Thickness() { Top = 14, Left = 20 },
                    HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
                    VerticalAlignment = System.Windows.VerticalAlignment.Top
                };
                AdCanvas.Children.Add(border);
            }
            catch (Exception ex)
            {
                Logger.Error("设置广告内容异常", ex);
            }
        }

        private TextBlock GetTextBlock(AdMadeDataModel model)
        {
            TextBlock block = new TextBlock();
            // The binding source is this view model, so the TextBlock shows whichever property
            // ProNameDic maps model.Name to and updates when that property raises its change
            // notification. A name missing from ProNameDic throws KeyNotFoundException.
            System.Windows.Data.Binding binding =
            new System.Windows.Data.Binding
            {
                Source = this,
                Path = new PropertyPath(ProNameDic[model.Name]),
                Mode = System.Windows.Data.BindingMode.TwoWay,
                UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged
            };
            //绑定同步
            block.SetBinding(TextBlock.TextProperty, binding);
            // ForeGround goes through ColorConverter, so it accepts named colors or hex strings
            // such as #FF0000. An invalid value throws, which SetTextBlock's catch logs.
            block.Foreground = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(model.ForeGround));
            block.FontSize = model.FontSize;
            block.FontFamily = new FontFamily(model.FontFamily);
            // Lower-cased here so that weight names in the template match the dictionary keys
            // whatever their case.
            block.FontWeight = GetFontWeight(model.FontWeight.ToLower());
            if (model.IsWrap)
                block.TextWrapping = TextWrapping.Wrap;
            return block;

        }

        private FontWeight GetFontWeight(string weight)
        {
            // The keys are the lower-cased names that the FontWeights values print. Weights that
            // print the same name share a key, and the later assignment wins.
            if (FontWeightDict.Count == 0)
            {
                FontWeightDict[FontWeights.Black.ToString().ToLower()] = FontWeights.Black;
                FontWeightDict[FontWeights.Bold.ToString().ToLower()] = FontWeights.Bold;
                FontWeightDict[FontWeights.DemiBold.ToString().ToLower()] = FontWeights.DemiBold;
                FontWeightDict[FontWeights.ExtraBlack.ToString().ToLower()] = FontWeights.ExtraBlack;
                FontWeightDict[FontWeights.ExtraBold.ToString().ToLower()] = FontWeights.ExtraBold;
                FontWeightDict[FontWeights.ExtraLight.ToString().ToLower()] = FontWeights.ExtraLight;
                FontWeightDict[FontWeights.Heavy.ToString().ToLower()] = FontWeights.Heavy;
                FontWeightDict[FontWeights.Light.ToString().ToLower()] = FontWeights.Light;
                FontWeightDict[FontWeights.Medium.ToString().ToLower()] = FontWeights.Medium;
                FontWeightDict[FontWeights.Normal.ToString().ToLower()] = FontWeights.Normal;
                FontWeightDict[FontWeights.Regular.ToString().ToLower()] = FontWeights.Regular;
                FontWeightDict[FontWeights.SemiBold.ToString().ToLower()] = FontWeights.SemiBold;
                FontWeightDict[FontWeights.Thin.ToString().ToLower()] = FontWeights.Thin;
                FontWeightDict[FontWeights.UltraBlack.ToString().ToLower()] = FontWeights.UltraBlack;
                FontWeightDict[FontWeights.UltraBold.ToString().ToLower()] = FontWeights.UltraBold;
                FontWeightDict[FontWeights.UltraLight.ToString().ToLower()] = FontWeights.UltraLight;
            }

            if (FontWeightDict.ContainsKey(weight))
            {
                return FontWeightDict[weight];
            }
            // Unmapped names fall back to Normal instead of failing.
            return FontWeights.Normal;
        }

        #endregion 
    }
}
