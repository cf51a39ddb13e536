/*
 * Fills in the production settings in the constructor: API host, app name and version, casting,
 * error-reporting and push identifiers, the "prod" environment, and "pl" as default culture.
 */
using DordenorGo.Sdk.Abstractions.Data;

namespace BradeNor.Portable
{
    public class BradeNorAppSettings : AppSettings
    {
        public BradeNorAppSettings()
        {
            ApiHost = "https://api.cinemaapp.example/";
            AppName = "Cinema Hub";
            AppVersion = "6.11.6.500213";
            CapSecretKey = "<CAP_SECRET_KEY>";
            CastAppId = "<CAST_APP_ID>";
            Dsn = "<SENTRY_DSN>";
            Environment = "prod";
            DefaultCultureInfoLanguage = "pl";
            OneSignalAppId = "<ONESIGNAL_APP_ID>";
        }
    }
}
