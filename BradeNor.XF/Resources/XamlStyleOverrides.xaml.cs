/*
 * Loads style overrides from the paired XAML, then sets the login logo margin to zero, replacing
 * any XAML value for that key.
 */
using Xamarin.Forms.Xaml;

namespace BradeNor.XF.Resources
{
	public partial class XamlStyleOverrides : Xamarin.Forms.ResourceDictionary
	{
        public XamlStyleOverrides()
        {
            InitializeComponent();

            this["LoginPageAppLogoMargin"] = new Xamarin.Forms.Thickness(0);
        }
	}
}
