namespace QUAVEZA.Mobile.V2;

public partial class App : global::Microsoft.Maui.Controls.Application
{

    public App() => InitializeComponent();

    /// <summary>
    /// Every window MAUI asks for gets its own new MainPage.
    /// </summary>
    protected override global::Microsoft.Maui.Controls.Window CreateWindow(global::Microsoft.Maui.IActivationState? activationState) => new global::Microsoft.Maui.Controls.Window(new MainPage()) { Title = "QUAVEZA.Mobile.V2" };
}
