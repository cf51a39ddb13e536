// Stand-in for the maker's SDK abstractions (DordenorGo.Sdk.Abstractions.*): the app settings and the service
// contracts that the app implements or calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using Dordenor.Video.Contracts.Messages;

namespace DordenorGo.Sdk.Abstractions.Data
{
    public class AppSettings
    {
        public string ApiHost { get; set; }
        public string AppName { get; set; }
        public string AppVersion { get; set; }
        public string CapSecretKey { get; set; }
        public string CastAppId { get; set; }
        public string Dsn { get; set; }
        public string Environment { get; set; }
        public string DefaultCultureInfoLanguage { get; set; }
        public string OneSignalAppId { get; set; }
    }
}

namespace DordenorGo.Sdk.Abstractions.Models
{
    public interface IDeviceConfig
    {
        bool ShowCMSPagesHowToWatch { get; set; }
    }
}

namespace DordenorGo.Sdk.Abstractions.Services
{
    public interface IAvailabilityDescriptionService
    {
        Task<string> GetAvailabilityToDescription(CheckContentRightsResponse contentRights, string dateFormat, List<string> productCodename);

        Task<string> GetAvailabilityFromDescription(CheckContentRightsResponse contentRights, string dateFormat, List<string> productCodename);
    }

    public interface IDayFormatService
    {
        string GenerateNameOfWeekDay(DateTime date, int addDays, bool toLocalTime, bool abbreviated, bool lowerCase, CultureInfo culture);
    }

    public interface IStringsService
    {
        string Format(string key, params object[] args);
    }
}

namespace DordenorGo.Sdk.Abstractions.Contracts
{
    public class ApiResult<T>
    {
        public T ApiResponse { get; set; }
    }

    public interface IBelberelTransactionApiService
    {
        Task<ApiResult<GetProductsV2Response>> GetProductsAsync(GetProductsV2Args args);
    }
}
