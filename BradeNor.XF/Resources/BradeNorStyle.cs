/*
 * Extends the shared base style, passing the merged dictionaries through, then sets the app logo
 * height to 20 on Android and 18 elsewhere.
 */
using DordenorGo.Sdk.XF.Resources;
using Xamarin.Forms;

namespace BradeNor.XF.Resources {
    public class BradeNorStyle : DordenorGoStyle {
        public BradeNorStyle(params ResourceDictionary[] mergedResources) : base(mergedResources) {
            this["AppLogoHeight"] = (Device.RuntimePlatform == Device.Android) ? 20.0 : 18.0;
        }
    }
}
