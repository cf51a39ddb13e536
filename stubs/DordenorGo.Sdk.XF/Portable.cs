// Stand-in for the maker's portable SDK (DordenorGo.Sdk.Portable.*): the device config, the string files, the day
// names and the products backend, which is a server that is not rebuilt: its stand-in answers from the products
// that a caller gives it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using Dordenor.Modules.Mobile.Data;
using Dordenor.Video.Contracts.Messages;
using DordenorGo.Sdk.Abstractions.Contracts;
using DordenorGo.Sdk.Abstractions.Data;
using DordenorGo.Sdk.Abstractions.Models;
using DordenorGo.Sdk.Abstractions.Services;

namespace DordenorGo.Sdk.Portable.Data
{
    public class DeviceConfig : IDeviceConfig
    {
        public virtual bool ShowCMSPagesHowToWatch { get; set; }
    }
}

namespace DordenorGo.Sdk.Portable.Services
{
    /// <summary>
    /// "registerKey.name" is looked up in the JSON file named after the app's language in the directory that the
    /// files registered under registerKey name, inside the assembly of the module that registered them.
    /// </summary>
    public class StringsService : IStringsService
    {
        readonly Dictionary<string, Dictionary<string, string>> strings = new();

        public StringsService(AppSettings settings, IEnumerable<StringFileDefinition> definitions)
        {
            foreach (var definition in definitions)
            {
                var assembly = definition.Assembly;
                using var stream = assembly.GetManifestResourceStream(
                    $"{assembly.GetName().Name}.{definition.AssemblyPathToStringsDir}.{settings.DefaultCultureInfoLanguage}.json");
                if (stream == null)
                    continue;
                if (!strings.TryGetValue(definition.RegisterKey, out var values))
                    strings[definition.RegisterKey] = values = new Dictionary<string, string>();
                foreach (var (name, value) in JsonSerializer.Deserialize<Dictionary<string, string>>(stream))
                    values[name] = value;
            }
        }

        public string Format(string key, params object[] args)
        {
            var dot = key.IndexOf('.');
            return dot > 0 && strings.TryGetValue(key[..dot], out var values) && values.TryGetValue(key[(dot + 1)..], out var value)
                ? string.Format(value, args)
                : key;
        }
    }

    public class DayFormatService : IDayFormatService
    {
        readonly AppSettings settings;

        public DayFormatService(AppSettings settings)
        {
            this.settings = settings;
        }

        /// <summary>The weekday of the date moved by addDays, in the given culture or else the app's language.</summary>
        public string GenerateNameOfWeekDay(DateTime date, int addDays, bool toLocalTime, bool abbreviated, bool lowerCase, CultureInfo culture)
        {
            culture ??= new CultureInfo(settings.DefaultCultureInfoLanguage);
            var day = (toLocalTime ? date.ToLocalTime() : date).AddDays(addDays).DayOfWeek;
            var name = abbreviated ? culture.DateTimeFormat.GetAbbreviatedDayName(day) : culture.DateTimeFormat.GetDayName(day);
            return lowerCase ? name.ToLower(culture) : name;
        }
    }

    public class BelberelTransactionApiService : IBelberelTransactionApiService
    {
        public List<ProductV2> Products { get; } = new();

        public Task<ApiResult<GetProductsV2Response>> GetProductsAsync(GetProductsV2Args args)
        {
            var products = Products.Where(product => args.OrProductCodenames.Contains(product.Codename))
                .Skip((args.Page - 1) * args.Limit).Take(args.Limit).ToList();
            return Task.FromResult(new ApiResult<GetProductsV2Response> { ApiResponse = new GetProductsV2Response { Products = products } });
        }
    }
}
