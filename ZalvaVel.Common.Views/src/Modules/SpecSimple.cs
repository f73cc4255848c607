/*
 * A spec entry for suggestion lists. Setting SpecName also copies it into DisplayItemText, and
 * ToString returns the spec name, so controls that display items through ToString show it.
 */
using ZalvaVel.Epc.Models.Models;

namespace ZalvaVel.Common.Views.Modules
{
    public class SpecSimple
    {

        /// <summary>
        /// Id
        /// </summary>
        public int Id { get; set; }

        private string _SpecName;

        /// <summary>
        /// 规格名称
        /// </summary>
        public string SpecName
        {
            get { return _SpecName; }
            set { 
                // The copy runs one way only. Setting DisplayItemText later leaves SpecName and
                // ToString unchanged.
                _SpecName = value;
                DisplayItemText = value;
            }
        }

        private string _DisplayItemText;

        /// <summary>
        /// 用于显示输入提示文本
        /// </summary>
        public string DisplayItemText
        {
            get { return _DisplayItemText; }
            set { _DisplayItemText = value; }
        }

        private string _SpecPinYin;

        /// <summary>
        /// 规格拼音字母
        /// </summary>
        public string SpecPinYin
        {
            get { return _SpecPinYin; }
            set { _SpecPinYin = value; }
        }

        public override string ToString()
        {
            // Reads the backing field, so this returns null until SpecName has been set.
            return this._SpecName;
        }
    }
}
