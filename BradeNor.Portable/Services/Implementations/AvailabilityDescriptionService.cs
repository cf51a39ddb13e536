/*
 * Builds the text that says when content stops being available. The first call with a non-empty
 * codename list caches that list and asks the transaction API for matching products. Later calls
 * reuse the cached list and the flag from that lookup.
 */
using DordenorGo.Sdk.Abstractions.Contracts;
using DordenorGo.Sdk.Abstractions.Services;
using Dordenor.Video.Contracts.Messages;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace BradeNor.Portable.Services.Implementations
{
    public class AvailabilityDescriptionService : IAvailabilityDescriptionService
    {
        private bool isTwoTimeLimits;
        private List<string> productCodename;
        private readonly IDayFormatService dayFormatService;
        private readonly IStringsService stringsService;
        private readonly IBelberelTransactionApiService belberelTransactionApiService;
        public AvailabilityDescriptionService(IDayFormatService dayFormatService, IBelberelTransactionApiService belberelTransactionApiService, IStringsService stringsService)
        {
            this.dayFormatService = dayFormatService;
            this.stringsService = stringsService;
            this.belberelTransactionApiService = belberelTransactionApiService;
        }

        public async Task<string> GetAvailabilityToDescription(CheckContentRightsResponse contentRights, string dateFormat, List<string> productCodename)
        {
            // Codenames passed on later calls are ignored once a non-empty list is cached. A null
            // or empty argument leaves nothing cached, so the next call tries again.
            if (this.productCodename == null || !this.productCodename.Any())
            {
                this.productCodename = productCodename;
                await GetProductAsync();
            }

            // AvailableTo must have a value, because reading Value throws when it is null. The
            // weekday and local date are built even when the deadline string is returned.
            var format = $" {dayFormatService.GenerateNameOfWeekDay(contentRights.AvailableTo.Value, 0, true, false, true, null)}, {contentRights.AvailableTo.Value.ToLocalTime().ToString(dateFormat)}";
            return isTwoTimeLimits ? stringsService.Format("sdk.activationDeadlineEvent") : stringsService.Format("sdk.availableTo") + format;
        }

        private async Task GetProductAsync()
        {
            if (productCodename != null)
            {
                var response = await belberelTransactionApiService.GetProductsAsync(new GetProductsV2Args { Page = 1, Limit = 1, OrProductCodenames = productCodename });
                // A missing response body or product list gives false.
                this.isTwoTimeLimits = response.ApiResponse?.Products?.Any(p => p.RightsDurationMinutes > 0 && p.DurationMinutes > 0) ?? false;
            }
        }

        public async Task<string> GetAvailabilityFromDescription(CheckContentRightsResponse contentRights, string dateFormat, List<string> productCodename)
        {
            // Always completes at once with an empty string.
            return await Task.FromResult(string.Empty);
        }
    }
}
