/*
 * Declares one settings lookup, marked obsolete so that callers are warned to use
 * ConfigurationService.
 */
using System;
using Dordenor.Video.Contracts.Messages;

namespace Dordenor.Video.Services
{
    public interface ISystemService
    {
        [Obsolete("Use ConfigurationService instead")]
        GetSettingsResponse GetSettings(GetSettingsArgs args);
    }
}
