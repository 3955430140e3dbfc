/*
 * Builds the MAUI app. It loads embedded JSON settings into configuration, registers the App root,
 * fonts and the Blazor WebView, adds the shared services and the platform services, then builds
 * the host that MainApplication starts.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Microsoft.AspNetCore.Components.WebView.Maui;
using QUAVEZA.Mobile.V2.Shared;
using QUAVEZA.Mobile.V2.Shared.Services;
using QUAVEZA.Mobile.V2.Shared.Services.Interfaces;
using QUAVEZA.Mobile.V2.Services;

namespace QUAVEZA.Mobile.V2;

public static class MauiProgram
{
    public static MauiApp CreateMauiApp()
    {
        var builder = MauiApp.CreateBuilder();

        // Load configuration from embedded appsettings.json
        var assembly = System.Reflection.Assembly.GetExecutingAssembly();
        // The resource name must match the embedded file's namespace-qualified name. If it does
        // not, the stream is null and no JSON settings are added, with no error. The using
        // declaration disposes the stream when the method returns.
        using var stream = assembly.GetManifestResourceStream("QUAVEZA.Mobile.V2.appsettings.json");
        if (stream != null)
        {
            builder.Configuration.AddJsonStream(stream);
        }

        builder
            .UseMauiApp<App>()
            .ConfigureFonts(fonts =>
            {
                // Each font file is registered under an alias, and the rest of the app refers to
                // the font by that alias.
                fonts.AddFont("OpenSans-Regular.ttf", "OpenSansRegular");
                // Add FontAwesome Solid font
                fonts.AddFont("fa-solid-900.ttf", "FontAwesomeSolid");
            });

        // Registers the services a BlazorWebView needs to host Razor components inside this native
        // page.
        builder.Services.AddMauiBlazorWebView();

        // Add logging
        builder.Services.AddLogging();

        // Add QuaveZa services
        builder.Services.AddQuaveZaServices(builder.Configuration);

        // The shared service registration is passed the configuration after the embedded JSON was
        // added. AlertService is a singleton, so one instance is shared by every consumer.
        builder.Services.AddScoped<IAuthenticationService, AuthenticationService>();
        builder.Services.AddSingleton<AlertService>();
        
        // Add location service
        builder.Services.AddScoped<ILocationService, MauiLocationService>();

        return builder.Build();
    }
}
