// Stand-in for MAUI's Android base classes (Microsoft.Maui's MauiApplication and
// MauiAppCompatActivity), which ship only in the Android build of MAUI.
using Android.OS;
using Android.Runtime;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Hosting;

namespace Microsoft.Maui;

public abstract class MauiApplication : IPlatformApplication
{
    protected MauiApplication(IntPtr handle, JniHandleOwnership ownership)
    {
    }

    public IServiceProvider Services { get; private set; } = null!;
    public IApplication Application { get; private set; } = null!;

    protected abstract MauiApp CreateMauiApp();

    public virtual void OnCreate()
    {
        Services = CreateMauiApp().Services;
        Application = Services.GetRequiredService<IApplication>();
        IPlatformApplication.Current = this;
    }
}

public class MauiAppCompatActivity : Android.App.Activity
{
    /// <summary>The window the MAUI application gave this activity.</summary>
    public IWindow? MauiWindow { get; private set; }

    protected override void OnCreate(Bundle? savedInstanceState)
    {
        var application = IPlatformApplication.Current!;
        MauiWindow = application.Application.CreateWindow(new ActivationState(new MauiContext(application.Services)));
    }
}
