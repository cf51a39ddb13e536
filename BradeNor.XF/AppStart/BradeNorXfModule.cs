/*
 * A startup module that overrides only ModuleName, which it sets to BradeNorXf.
 */
using Dordenor.Modules.Mobile.AppStart;

namespace BradeNor.XF.AppStart
{
    public class BradeNorXfModule : StartupModule
    {
        #region StartupModule

        public override string ModuleName => "BradeNorXf";

        #endregion
    }
}
