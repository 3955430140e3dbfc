/*
 * Sets up Android's launcher activity, which hosts the MAUI app and gives it a transparent status
 * bar with the light-status-bar flag set.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace QUAVEZA.Mobile.V2;

/// <summary>
/// The listed configuration changes are handled by the running activity instead of recreating it,
/// so rotation or a density change keeps the current state.
/// </summary>
[Activity(
    Theme = "@style/Maui.SplashTheme",
    MainLauncher = true,
    ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.UiMode | ConfigChanges.ScreenLayout | ConfigChanges.SmallestScreenSize | ConfigChanges.Density
)]
public class MainActivity : MauiAppCompatActivity
{
    protected override void OnCreate(Bundle? savedInstanceState)
    {
        base.OnCreate(savedInstanceState);

        // Set the status bar style
        if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
        {
            Window?.SetStatusBarColor(Android.Graphics.Color.Transparent);
            // This assignment replaces all existing system UI flags on the decor view with just
            // the light-status-bar flag.
            Window!.DecorView.SystemUiVisibility = (StatusBarVisibility)SystemUiFlags.LightStatusBar;
        }
    }
}
