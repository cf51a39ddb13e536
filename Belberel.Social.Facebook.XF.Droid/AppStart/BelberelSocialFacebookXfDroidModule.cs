/*
 * Declares this assembly's startup module; its only customization is the module name it reports.
 */
using Dordenor.Modules.Mobile.AppStart;

namespace Belberel.Social.Facebook.XF.Droid.AppStart
{
    public class BelberelSocialFacebookXfDroidModule : StartupModule
    {
        #region StartupModule

        public override string ModuleName => "BelberelSocialFacebookXfDroid";

        #endregion
    }
}
