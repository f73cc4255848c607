/*
 * Supplies the part-specification autocomplete box. It is backed by a PartSpecSuggestionProvider
 * and starts with IsSetDefaultValueWhenEmpty false. Its TypeFlg dependency property is copied to
 * the provider.
 */
using System.Windows;
using System.Windows.Controls;

using System.Windows.Markup;
using ZalvaVel.Common.Control.AutoCompleteTextbox.Editors;
using ZalvaVel.Common.Control.AutoCompleteTextbox;
using ZalvaVel.Common.Views.Modules;

namespace ZalvaVel.Common.Views.Views
{
    /// <summary>
    /// 找件规格自动联想控件
    /// </summary>
    public class AutoFilterSpecNew : ZalvaVel.Common.Control.AutoCompleteTextbox.Editors.AutoCompleteTextBox
    {
        public AutoFilterSpecNew()
        {
            Provider = new PartSpecSuggestionProvider();
            IsSetDefaultValueWhenEmpty = false; 
        }

        public int TypeFlg
        {
            get { return (int)GetValue(TypeFlgProperty); }
            set
            {
                // The provider is also updated by the property changed callback, so a value set
                // by binding or style reaches it as well.
                SetValue(TypeFlgProperty, value);

                ((PartSpecSuggestionProvider)this.Provider).TypeFlg = value;
            }
        }
        /// <summary>
        /// Default 0. OnTypeFlgChanged copies each new value into the provider by casting Provider
        /// directly, so Provider must hold a PartSpecSuggestionProvider whenever TypeFlg changes.
        /// </summary>
        public static readonly DependencyProperty TypeFlgProperty = DependencyProperty.Register("TypeFlg", typeof(int), typeof(AutoFilterSpecNew), new PropertyMetadata(0, OnTypeFlgChanged));

        private static void OnTypeFlgChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((PartSpecSuggestionProvider)((AutoFilterSpecNew)d).Provider).TypeFlg = (int)e.NewValue;
        }
    }
}
