/*
 * Checks the app's availability description service on a started app. That app's products backend
 * answers from its Products list, which is seeded with two products: "rental", with only a playing
 * length, and "premiere", which also has a rights window. Each call gets the service from a new
 * lifetime scope of a container built once per test. The tests trace which text a list of
 * codenames yields: the dated available-to text, or the activation text when the product found has
 * both limits.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Autofac;
using BradeNor.Portable.Services.Implementations;
using Dordenor.Video.Contracts.Messages;
using DordenorGo.Sdk.Abstractions.Contracts;
using DordenorGo.Sdk.Abstractions.Services;
using DordenorGo.Sdk.Portable.Services;
using Xunit;

namespace BradeNor.Tests
{
    public class AvailabilityDescriptionTests
    {
        const string AvailableTo = "Dostępny do: poniedziałek, 21.12.2026";
        const string ActivationDeadline = "Czas na obejrzenie liczy się od pierwszego odtworzenia";
        /// <summary>
        /// Noon UTC stays on the same calendar day after conversion to local time in zones from
        /// UTC-12 to UTC+11, so the weekday and date in AvailableTo do not depend on the test
        /// machine.
        /// </summary>
        static readonly CheckContentRightsResponse Rights = new() { AvailableTo = new DateTime(2026, 12, 21, 12, 0, 0, DateTimeKind.Utc) };

        IContainer container;

        async Task<IAvailabilityDescriptionService> NewServiceAsync()
        {
            // xUnit builds a new class instance for each test, so this starts one app per test and
            // seeds its products once, however many services the test asks for.
            if (container == null)
            {
                var (_, app) = await StartedApp.StartAsync();
                container = app.Container;
                var products = ((BelberelTransactionApiService)container.Resolve<IBelberelTransactionApiService>()).Products;
                // Rental has no rights length, since RightsDurationMinutes stays 0; premiere has
                // both, 2880 minutes of rights and 120 of playing, and that pair is what yields
                // the activation text.
                products.Add(new ProductV2 { Codename = "rental", DurationMinutes = 120 });
                products.Add(new ProductV2 { Codename = "premiere", RightsDurationMinutes = 2880, DurationMinutes = 120 });
            }
            // A new lifetime scope per call gives a fresh service each time when it is registered
            // per scope, which ProductsAreAskedForOncePerInstance relies on.
            return container.BeginLifetimeScope().Resolve<IAvailabilityDescriptionService>();
        }

        static Task<string> DescribeAsync(IAvailabilityDescriptionService service, params string[] codenames) =>
            service.GetAvailabilityToDescription(Rights, "dd.MM.yyyy", new List<string>(codenames));

        [Fact]
        public async Task AvailableToTextGivesTheWeekdayAndTheLocalDate()
        {
            var service = await NewServiceAsync();
            Assert.IsType<AvailabilityDescriptionService>(service);
            Assert.Equal(AvailableTo, await DescribeAsync(service, "rental"));
        }

        [Fact]
        public async Task ProductWithBothTimeLimitsGivesTheActivationDeadlineText()
        {
            Assert.Equal(ActivationDeadline, await DescribeAsync(await NewServiceAsync(), "premiere"));
        }

        [Fact]
        public async Task ProductsAreAskedForOncePerInstance()
        {
            var service = await NewServiceAsync();
            // The first call loads products for rental and this instance keeps them, so asking it
            // about premiere still gives the available-to text; a fresh instance then sees
            // premiere's two limits.
            Assert.Equal(AvailableTo, await DescribeAsync(service, "rental"));
            Assert.Equal(AvailableTo, await DescribeAsync(service, "premiere"));
            Assert.Equal(ActivationDeadline, await DescribeAsync(await NewServiceAsync(), "premiere"));
        }

        [Fact]
        public async Task OnlyTheFirstProductFoundCounts()
        {
            // The backend lists matches in the order they were added to Products, not in the order
            // of the codenames, so rental comes first either way.
            Assert.Equal(AvailableTo, await DescribeAsync(await NewServiceAsync(), "rental", "premiere"));
        }

        [Fact]
        public async Task NoProductGivesTheAvailableToTextAndTheFromTextIsEmpty()
        {
            var service = await NewServiceAsync();
            Assert.Equal(AvailableTo, await DescribeAsync(service, "unknown"));
            // Rights carries only an end time, and the from text must be empty even for premiere,
            // whose product has a rights window.
            Assert.Equal(string.Empty, await service.GetAvailabilityFromDescription(Rights, "dd.MM.yyyy", new List<string> { "premiere" }));
        }
    }
}
