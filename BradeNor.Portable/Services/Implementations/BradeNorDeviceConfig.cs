/*
 * Turns the how-to-watch CMS pages option on by default.
 */
using DordenorGo.Sdk.Portable.Data;

namespace BradeNor.Portable.Services.Implementations
{
    public class BradeNorDeviceConfig : DeviceConfig
    {
        public override bool ShowCMSPagesHowToWatch { get; set; } = true;
    }
}
