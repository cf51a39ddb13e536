/*
 * A startup module that overrides only ModuleName, which it sets to BradeNorDroid.
 */
using Dordenor.Modules.Mobile.AppStart;

namespace BradeNor.App.XF.Droid.AppStart
{
    public class BradeNorDroidModule : StartupModule
    {
        #region StartupModule

        public override string ModuleName => "BradeNorDroid";

        #endregion
    }
}
