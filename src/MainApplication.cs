/*
 * Android application class through which the runtime starts MAUI, building the app from
 * MauiProgram.
 */
using Android.App;
using Android.Runtime;
using Microsoft.Maui;
using Microsoft.Maui.Hosting;

namespace QUAVEZA.Mobile.V2;

[Application]
public class MainApplication : MauiApplication
{
    /// <summary>
    /// Android runtime uses this handle-and-ownership constructor to create the managed peer.
    /// </summary>
    public MainApplication(IntPtr handle, JniHandleOwnership ownership)
        : base(handle, ownership)
    {
    }

    protected override MauiApp CreateMauiApp() => MauiProgram.CreateMauiApp();
}
