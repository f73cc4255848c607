/*
 * Describes one navigable view by its section, navigation URI and display title; only Title raises
 * change notification, so bound UI sees later edits to Title but not to Section or View.
 */
using System.ComponentModel.DataAnnotations;
using Microsoft.Practices.Prism.ViewModel;

namespace ZalvaVel.ViewObj.Modules
{
    public partial class ViewObject : NotificationObject
    {
        private string title;

        /// <summary>The group the view belongs to.</summary>
        public string Section { get; set; }

        /// <summary>The view's navigation URI, e.g. "/EpcMainUserControl".</summary>
        public string View { get; set; }

        public string Title
        {
            get { return title; }
            set
            {
                title = value;
                // The string must match the property name exactly, or bindings to Title will not
                // refresh.
                RaisePropertyChanged("Title");
            }
        }
    }
}
