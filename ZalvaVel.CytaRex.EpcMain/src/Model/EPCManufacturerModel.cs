/*
 * Plain manufacturer record with no change notification: identifiers and names as strings, an
 * optional creation date, a loaded BitmapImage logo and a decimal image scale.
 */
using System;
using System.Windows.Media.Imaging;

namespace ZalvaVel.CytaRex.EpcMain.Model
{
    public class EPCManufacturerModel
    {
        public string AuthCode{get;set;}
        public string FacId { get; set; }
        public string FacNumber { get; set; }
        public string FacName { get; set; }
        public string FacPinYin { get; set; }
        public string FacAliase { get; set; }
        public string FacBusiness { get; set; }
        public string Version { get; set; }
        public Nullable<DateTime> CreateDate { get; set; }
        public BitmapImage FacLogo { get; set; }
        public decimal ImageScale { get; set; }
    }
}
