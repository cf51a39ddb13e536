/*
 * Sets up the app's startup module. It names the module, maps the "Strings.Sdk" strings directory
 * to the "sdk" key, and binds the availability-description service and the device configuration in
 * the Autofac container after the base module has done its own registrations.
 */
using BradeNor.Portable.Services.Implementations;
using Autofac;
using DordenorGo.Sdk.Abstractions.Models;
using DordenorGo.Sdk.Abstractions.Services;
using Dordenor.Modules.Mobile.AppStart;
using Dordenor.Modules.Mobile.Data;

namespace BradeNor.Portable.AppStart
{
    public class BradeNorPortableModule : StartupModule
    {
        public override string ModuleName => "BradeNorPortable";

        /// <summary>
        /// Strings under "Strings.Sdk" are registered under the "sdk" key, which supplies the
        /// "sdk." keys that AvailabilityDescriptionService formats.
        /// </summary>
        public override StringFileDefinition[] StringFilesDefinitions
        {
            get
            {
                return new StringFileDefinition[]
                {
                    new StringFileDefinition
                    {
                        RegisterKey = "sdk",
                        AssemblyPathToStringsDir = "Strings.Sdk"
                    }
                };
            }
        }

        protected override void RegisterServices(ContainerBuilder builder)
        {
            // The base registrations run first. In Autofac the last registration wins, so the two
            // bindings below take precedence over any base binding of the same interfaces.
            base.RegisterServices(builder);
            // Each lifetime scope gets its own instance, so the cached codenames and flag in that
            // service last only as long as the scope.
            builder.RegisterType<AvailabilityDescriptionService>().As<IAvailabilityDescriptionService>().InstancePerLifetimeScope();
            builder.RegisterType<BradeNorDeviceConfig>().As<IDeviceConfig>().SingleInstance();
        }
    }
}
