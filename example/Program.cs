// Does Android's part in starting the app: it creates the application and launches the main activity.
using Android.Runtime;
using Android.Views;
using Microsoft.AspNetCore.Components.WebView.Maui;
using QUAVEZA.Mobile.V2;

new MainApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer).OnCreate();
var activity = new MainActivity();
activity.PerformCreate(null);

var window = activity.MauiWindow!;
var statusBar = activity.Window!;
Console.WriteLine($"Window: {window.Title}");
Console.WriteLine($"Status bar: #{statusBar.StatusBarColor.Argb:X8}, {(SystemUiFlags)statusBar.DecorView.SystemUiVisibility}");
var webView = (BlazorWebView)((MainPage)window.Content!).Content;
Console.WriteLine(await webView.RenderHostPageAsync());
