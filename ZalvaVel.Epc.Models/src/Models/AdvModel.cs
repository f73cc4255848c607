/*
 * Holds one advertisement as plain data: its type, position, content in two variants, action and
 * target, a remark and a display duration.
 */
namespace ZalvaVel.Epc.Models.Models
{
    public class AdvModel
    {
        public string AdvType { get; set; }
        public string AdvPosition { get; set; }
        public string AdvContent { get; set; }
        public string AdvContentNew { get; set; }
        public string AdvAction { get; set; }

        public string AdvTarget { get; set; }
        public string AdvRemark { get; set; }

        public int AdvDuration { get; set; }
    }
}
