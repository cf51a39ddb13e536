// Stand-in for the maker's start-up modules (Dordenor.Modules.Mobile.*) and for the SDK and library modules that the
// app configures the engine with. A module is an Autofac module: its services, then its string files.
using System;
using System.Reflection;
using Autofac;
using Dordenor.Modules.Mobile.AppStart;
using Dordenor.Modules.Mobile.Data;
using DordenorGo.Sdk.Abstractions.Contracts;
using DordenorGo.Sdk.Abstractions.Services;
using DordenorGo.Sdk.Portable.Services;

namespace Dordenor.Modules.Mobile.Data
{
    public class StringFileDefinition
    {
        public string RegisterKey { get; set; }
        public string AssemblyPathToStringsDir { get; set; }

        /// <summary>The assembly of the module that registers the files.</summary>
        internal Assembly Assembly { get; set; }
    }
}

namespace Dordenor.Modules.Mobile.AppStart
{
    public abstract class StartupModule : Autofac.Module
    {
        public abstract string ModuleName { get; }

        public virtual StringFileDefinition[] StringFilesDefinitions => Array.Empty<StringFileDefinition>();

        protected override void Load(ContainerBuilder builder) => RegisterServices(builder);

        protected virtual void RegisterServices(ContainerBuilder builder)
        {
            foreach (var definition in StringFilesDefinitions)
            {
                definition.Assembly = GetType().Assembly;
                builder.RegisterInstance(definition);
            }
        }
    }
}

namespace DordenorGo.Sdk.Portable.AppStart
{
    public class DordenorGoSdkPortableModule : StartupModule
    {
        public override string ModuleName => "DordenorGoSdkPortable";

        protected override void RegisterServices(ContainerBuilder builder)
        {
            base.RegisterServices(builder);
            builder.RegisterType<StringsService>().As<IStringsService>().SingleInstance();
            builder.RegisterType<DayFormatService>().As<IDayFormatService>().SingleInstance();
            builder.RegisterType<BelberelTransactionApiService>().As<IBelberelTransactionApiService>().SingleInstance();
        }
    }
}

namespace DordenorGo.Sdk.Lib.Droid.AppStart
{
    public class DordenorGoSdkLibDroidModule : StartupModule
    {
        public override string ModuleName => "DordenorGoSdkLibDroid";
    }
}

namespace DordenorGo.Sdk.XF.AppStart
{
    public class DordenorGoSdkXfModule : StartupModule
    {
        public override string ModuleName => "DordenorGoSdkXf";
    }
}

namespace DordenorGo.Sdk.XF.Droid.AppStart
{
    public class DordenorGoSdkXfDroidModule : StartupModule
    {
        public override string ModuleName => "DordenorGoSdkXfDroid";
    }
}

namespace Belberel.Social.Facebook.Droid.AppStart
{
    public class BelberelSocialFacebookDroidModule : StartupModule
    {
        public override string ModuleName => "BelberelSocialFacebookDroid";
    }
}

namespace Belberel.Social.XF.AppStart
{
    public class BelberelSocialXfModule : StartupModule
    {
        public override string ModuleName => "BelberelSocialXf";
    }
}

namespace Dordenor.Player.Plugins.Ads.Droid.AppStart
{
    public class DordenorPlayerPluginsAdsDroidModule : StartupModule
    {
        public override string ModuleName => "DordenorPlayerPluginsAdsDroid";
    }
}
