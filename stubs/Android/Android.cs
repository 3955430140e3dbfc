// Stand-in for the Android platform (Mono.Android): only the members MainActivity and
// MainApplication use. There is no device; the window keeps what is set on it.
namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string? Theme { get; set; }
        public bool MainLauncher { get; set; }
        public Content.PM.ConfigChanges ConfigurationChanges { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute
    {
    }

    public class Activity
    {
        /// <summary>
        /// Created with the activity in this stub; on Android the system attaches the window before
        /// OnCreate runs.
        /// </summary>
        public Views.Window? Window { get; } = new();

        /// <summary>What Android does when it launches the activity.</summary>
        public void PerformCreate(OS.Bundle? savedInstanceState) => OnCreate(savedInstanceState);

        /// <summary>
        /// Empty in this stub, so a subclass that skips base.OnCreate still starts, whereas Android
        /// throws SuperNotCalledException.
        /// </summary>
        protected virtual void OnCreate(OS.Bundle? savedInstanceState)
        {
        }
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges
    {
        Orientation = 0x80,
        ScreenLayout = 0x100,
        UiMode = 0x200,
        ScreenSize = 0x400,
        SmallestScreenSize = 0x800,
        Density = 0x1000,
    }
}

namespace Android.Graphics
{
    public readonly record struct Color(uint Argb)
    {
        public static Color Transparent => new(0);
    }
}

namespace Android.OS
{
    public class Bundle
    {
    }

    public enum BuildVersionCodes
    {
        Lollipop = 21,
    }

    public static class Build
    {
        public static class VERSION
        {
            /// <summary>The stand-in device runs Android 14.</summary>
            public static BuildVersionCodes SdkInt => (BuildVersionCodes)34;
        }
    }
}

namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer,
    }
}

namespace Android.Views
{
    public enum StatusBarVisibility
    {
    }

    [Flags]
    public enum SystemUiFlags
    {
        LightStatusBar = 0x2000,
    }

    public class View
    {
        public StatusBarVisibility SystemUiVisibility { get; set; }
    }

    public class Window
    {
        public Graphics.Color StatusBarColor { get; private set; }
        public View DecorView { get; } = new();

        public void SetStatusBarColor(Graphics.Color color) => StatusBarColor = color;
    }
}
