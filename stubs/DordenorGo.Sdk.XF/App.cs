// Stand-in for the maker's Xamarin.Forms SDK app and bootstrap (DordenorGo.Sdk.XF, DordenorGo.Sdk.XF.AppStart).
// The engine is one Autofac container; the SDK's first screen is not rebuilt: a plain page named after the app
// stands for it.
using System;
using System.Threading.Tasks;
using Autofac;
using Dordenor.Modules.Mobile.AppStart;
using DordenorGo.Sdk.Abstractions.Data;
using Xamarin.Forms;

namespace DordenorGo.Sdk.XF
{
    public abstract class DordenorGoSdkXfApp : Application
    {
        readonly TaskCompletionSource<bool> appLoaded = new();

        protected DordenorGoSdkXfApp()
        {
            LoadResources();
        }

        /// <summary>The engine's container, which the SDK's pages resolve their services from.</summary>
        public IContainer Container { get; internal set; }

        /// <summary>Completes when the app has started and raised its app-loaded event.</summary>
        public Task AppLoaded => appLoaded.Task;

        public abstract void LoadResources();

        protected void LoadResourcesInternal(params ResourceDictionary[] resources)
        {
            foreach (var dictionary in resources)
                Resources.MergedDictionaries.Add(dictionary);
        }

        protected Task RaiseAppLoadedAsync()
        {
            appLoaded.TrySetResult(true);
            return Task.CompletedTask;
        }
    }
}

namespace DordenorGo.Sdk.XF.AppStart
{
    public interface IBootstrapXF
    {
        Task ConfigureEngineAsync(AppSettings settings, params StartupModule[] modules);

        Task StartAppAsync();
    }

    public class BootstrapXF : IBootstrapXF
    {
        readonly DordenorGoSdkXfApp app;

        public BootstrapXF(DordenorGoSdkXfApp app)
        {
            this.app = app;
        }

        public Task ConfigureEngineAsync(AppSettings settings, params StartupModule[] modules)
        {
            var builder = new ContainerBuilder();
            builder.RegisterInstance(settings).As<AppSettings>();
            foreach (var module in modules)
                builder.RegisterModule(module);
            app.Container = builder.Build();
            return Task.CompletedTask;
        }

        public Task StartAppAsync()
        {
            if (app.Container == null)
                throw new InvalidOperationException("ConfigureEngineAsync must complete before the app starts.");
            app.MainPage = new ContentPage { Title = app.Container.Resolve<AppSettings>().AppName };
            return Task.CompletedTask;
        }
    }
}
