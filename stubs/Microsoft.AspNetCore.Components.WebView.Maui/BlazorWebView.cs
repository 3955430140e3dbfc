// Stand-in for the BlazorWebView package (Microsoft.AspNetCore.Components.WebView.Maui), which is
// not served here. With no browser engine, the view does the web view's part through HtmlRenderer:
// it renders each root component with the app's services and puts the HTML into the host page.
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/dotnet/2021/maui", "Microsoft.AspNetCore.Components.WebView.Maui")]

namespace Microsoft.AspNetCore.Components.WebView.Maui;

public class BlazorWebView : View
{
    public string? HostPage { get; set; }
    public List<RootComponent> RootComponents { get; } = new();

    /// <summary>The host page as the web view shows it, each root component rendered into the
    /// element its selector (#id) names.</summary>
    public async Task<string> RenderHostPageAsync()
    {
        var page = await File.ReadAllTextAsync(Path.Combine(AppContext.BaseDirectory, HostPage!));
        using var scope = IPlatformApplication.Current!.Services.CreateScope();
        var services = scope.ServiceProvider;
        await using var renderer = new HtmlRenderer(services, services.GetRequiredService<ILoggerFactory>());
        foreach (var component in RootComponents)
        {
            var html = await renderer.Dispatcher.InvokeAsync(async () =>
                (await renderer.RenderComponentAsync(component.ComponentType!, ParameterView.Empty)).ToHtmlString());
            var id = Regex.Escape(component.Selector!.TrimStart('#'));
            page = Regex.Replace(page, $@"(<(\w+)[^>]*\bid=""{id}""[^>]*>).*?(</\2>)", m => m.Groups[1].Value + html + m.Groups[3].Value, RegexOptions.Singleline);
        }
        return page;
    }
}

public class RootComponent
{
    public string? Selector { get; set; }
    public Type? ComponentType { get; set; }
}

public static class BlazorWebViewServiceCollectionExtensions
{
    public static IServiceCollection AddMauiBlazorWebView(this IServiceCollection services)
    {
        // The web view's own NavigationManager starts only when a real web view attaches.
        services.AddScoped<NavigationManager, WebViewNavigationManager>();
        services.AddBlazorWebView();
        return services;
    }

    private sealed class WebViewNavigationManager : NavigationManager
    {
        public WebViewNavigationManager() => Initialize("https://0.0.0.0/", "https://0.0.0.0/");
    }
}
