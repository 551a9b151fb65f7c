/*
 * Builds the dependency injection container at startup and lets DevExpress's
 * DependencyInjectionSource resolve through it, so XAML can obtain the view models and services.
 * The static constructor picks and preloads a lightweight theme before any window exists.
 * base.OnStartup raises the Startup event, so the theme name is updated before the container is
 * filled and built.
 */
using Drametix.GeoDin.Importer.Application;
using Drametix.GeoDin.Importer.Infrastructure;
using Drametix.GeoDin.Importer.UI.Desktop.Behaviors.Extensions;
using Drametix.GeoDin.Importer.UI.Desktop.ViewModels;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using System.Windows;
using DevExpress.Xpf.Core;

namespace Drametix.GeoDin.Importer.UI.Desktop;

public partial class App : System.Windows.Application {
    private ServiceProvider _serviceProvider;

    static App() {
        CompatibilitySettings.UseLightweightThemes = true;
        ApplicationThemeHelper.ApplicationThemeName = LightweightTheme.Win10Light.Name;
        ApplicationThemeHelper.Preload(PreloadCategories.Themes);
    }

    private void ConfigureServices(IServiceCollection serviceCollection) {
        IConfigurationRoot config = new ConfigurationBuilder()
            .Build();
        serviceCollection.AddSingleton(config);

        serviceCollection.AddApplicationServices();
        serviceCollection.AddInfrastructureServices();

        // These are singletons, so every request for a page's view model returns the same instance
        // for the app's lifetime.
        serviceCollection.AddSingleton<MainViewModel>();
        serviceCollection.AddSingleton<DropFileViewModel>();
        serviceCollection.AddSingleton<FinalPageViewModel>();
        serviceCollection.AddSingleton<LoadDataErrorViewModel>();
        serviceCollection.AddSingleton<ImportedViewModel>();
        serviceCollection.AddSingleton<ProcessDataViewModel>();
        serviceCollection.AddSingleton<SaveDataViewModel>();
        serviceCollection.AddSingleton<ProgressViewModel>();
    }

    private void OnAppStartup_UpdateThemeName(object sender, StartupEventArgs e) {
        ApplicationThemeHelper.UpdateApplicationThemeName();
    }

    protected override void OnStartup(StartupEventArgs e) {
        base.OnStartup(e);

        ServiceCollection serviceCollection = new ServiceCollection();

        ConfigureServices(serviceCollection);

        _serviceProvider = serviceCollection.BuildServiceProvider();
        // This is assigned only after the provider exists, because Resolve reads _serviceProvider.
        DependencyInjectionSource.Resolver = Resolve;
    }

    /// <summary>
    /// A key wins over a name, and with neither an unkeyed lookup runs. For example,
    /// (typeof(MainViewModel), null, null) returns the registered singleton, and a null type
    /// returns null.
    /// </summary>
    private object? Resolve(Type? type, object? key, string? name) {
        if (type == null) { return null; }

        return key != null
            ? _serviceProvider.GetKeyedService(type, key)
            : name == null ? _serviceProvider.GetService(type) : _serviceProvider.GetKeyedService(type, name);
    }
}
