/*
 * Flat row joining series, year, group, brand and label text for a spec table; No is the only
 * non-string member, and nothing notifies.
 */
namespace ZalvaVel.CytaRex.EpcMain.Model
{
    public class HorSpecExtendModel
    {
        public int No { set; get; }

        public string series_number { set; get; }

        public string series_name { set; get; }

        public string series_year { set; get; }

        public string group_cn { set; get; }

        public string grpid { set; get; }

        public string brand_name { set; get; }

        public string brand_number { set; get; }

        public string series_desc { set; get; }

        public string label_number { set; get; }

        public string label_cn { set; get; }
    }
}
