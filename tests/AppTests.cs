/*
 * Runs the app's launch path and checks what it produces. Start follows the order Android uses:
 * the application's OnCreate, then the activity's. The facts then check the resulting window and
 * status bar, the lifetimes MauiProgram gives the services, the location service's answers without
 * permission, and the HTML the web view renders. The service tests build their own MauiApp and
 * resolve from it directly, while the screen tests go through Start.
 */
using Android.Runtime;
using Android.Views;
using Microsoft.AspNetCore.Components.WebView.Maui;
using QUAVEZA.Mobile.V2.Services;
using QUAVEZA.Mobile.V2.Shared;
using QUAVEZA.Mobile.V2.Shared.Services;
using QUAVEZA.Mobile.V2.Shared.Services.Interfaces;
using Xunit;

namespace QUAVEZA.Mobile.V2.Tests;

public class AppTests
{
    private static MainActivity Start()
    {
        // The application must come first, because the activity's OnCreate reads
        // IPlatformApplication.Current, which MauiApplication.OnCreate sets.
        new MainApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer).OnCreate();
        var activity = new MainActivity();
        activity.PerformCreate(null);
        return activity;
    }

    [Fact]
    public void StartOpensMainPageUnderATransparentLightStatusBar()
    {
        var activity = Start();
        Assert.Equal("QUAVEZA.Mobile.V2", activity.MauiWindow!.Title);
        var page = Assert.IsType<MainPage>(activity.MauiWindow.Content);
        Assert.Equal(Color.FromArgb("#512bdf"), page.BackgroundColor);
        var webView = Assert.IsType<BlazorWebView>(page.Content);
        Assert.Equal("wwwroot/index.html", webView.HostPage);
        var root = Assert.Single(webView.RootComponents);
        // Selector and type are compared as one tuple, so a failure reports both values.
        Assert.Equal(("#app", typeof(Routes)), (root.Selector, root.ComponentType));
        Assert.Equal(Android.Graphics.Color.Transparent, activity.Window!.StatusBarColor);
        // The flag is cast because DecorView.SystemUiVisibility is typed as StatusBarVisibility,
        // not SystemUiFlags.
        Assert.Equal((StatusBarVisibility)SystemUiFlags.LightStatusBar, activity.Window.DecorView.SystemUiVisibility);
    }

    [Fact]
    public void ServicesLiveAsLongAsMauiProgramRegistersThem()
    {
        var services = MauiProgram.CreateMauiApp().Services;
        using var first = services.CreateScope();
        using var second = services.CreateScope();
        object Get<T>(IServiceScope scope) where T : notnull => scope.ServiceProvider.GetRequiredService<T>();

        Assert.IsType<AuthenticationService>(Get<IAuthenticationService>(first));
        // The same instance within one scope and a new one in another scope is a scoped lifetime.
        Assert.Same(Get<IAuthenticationService>(first), Get<IAuthenticationService>(first));
        Assert.NotSame(Get<IAuthenticationService>(first), Get<IAuthenticationService>(second));
        Assert.IsType<MauiLocationService>(Get<ILocationService>(first));
        Assert.Same(Get<ILocationService>(first), Get<ILocationService>(first));
        Assert.NotSame(Get<ILocationService>(first), Get<ILocationService>(second));
        // Both scopes get one instance, unlike the two scoped services above.
        Assert.Same(Get<AlertService>(first), Get<AlertService>(second));
    }

    [Fact]
    public async Task LocationIsRefusedWithoutPermission()
    {
        using var scope = MauiProgram.CreateMauiApp().Services.CreateScope();
        var location = scope.ServiceProvider.GetRequiredService<ILocationService>();

        // Without permission, both the check and the request give false, and the location query
        // returns an error instead of coordinates.
        Assert.False(await location.IsLocationPermissionGrantedAsync());
        Assert.False(await location.RequestLocationPermissionAsync());
        var result = await location.GetCurrentLocationAsync();
        Assert.False(result.IsSuccess);
        Assert.Equal("Location permission is required to get current location", result.ErrorMessage);
    }

    [Fact]
    public async Task ScreenShowsTheLocationResultInsideApp()
    {
        // Start is needed here because RenderHostPageAsync takes its services from
        // IPlatformApplication.Current.
        var page = (MainPage)Start().MauiWindow!.Content!;

        var html = await ((BlazorWebView)page.Content).RenderHostPageAsync();

        // The rendered root component replaces the contents of the element with id app. The
        // expected text matches the error GetCurrentLocationAsync gives without permission.
        Assert.Contains("<div id=\"app\"><p>Location permission is required to get current location</p></div>", html);
    }
}
