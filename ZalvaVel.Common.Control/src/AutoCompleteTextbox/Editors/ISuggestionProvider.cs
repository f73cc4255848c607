using System.Collections;

namespace ZalvaVel.Common.Control.AutoCompleteTextbox.Editors
{
    /// <summary>
    /// 联想数据源
    /// </summary>
    public interface ISuggestionProvider
    {
        /// <summary>
        /// The suggestions for the typed text. type 1 asks for all of them (the toggle button);
        /// 0 is typing. Called off the UI thread.
        /// </summary>
        IEnumerable GetSuggestions(string filter, int type);
    }
}
