/*
 * XmlSerializer shape for a locally stored brand list: a LocalBrandRoot holding LocalBrandModel
 * entries whose members are written as child elements.
 */
using System.Collections.ObjectModel;

namespace ZalvaVel.CytaRex.EpcMain.Model
{
    [System.Xml.Serialization.XmlRoot]
    public class LocalBrandRoot
    {
        public LocalBrandRoot()
        {
            this.BrandList = new ObservableCollection<LocalBrandModel>();
        }
        /// <summary>
        /// XmlElement on the collection writes each entry as a repeated BrandList element directly
        /// under the root, with no wrapping list element.
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public ObservableCollection<LocalBrandModel> BrandList { get; set; }
    }

    public class LocalBrandModel
    {
        [System.Xml.Serialization.XmlElement]
        public string Code { get; set; }

        [System.Xml.Serialization.XmlElement]
        public string Name { get; set; }

        [System.Xml.Serialization.XmlElement]
        public string LogoPath { get; set; }

        [System.Xml.Serialization.XmlElement]
        public string FacNum { get; set; }

        [System.Xml.Serialization.XmlElement]
        public string LblName { get; set; }

        [System.Xml.Serialization.XmlElement]
        public string ToolTipName { get; set; }
    }
}
