/*
 * Starts the app with one window that shows a new MainPage under a fixed title.
 */
namespace QUAVEZA.Mobile.V2;

public partial class App : Application
{

    public App() => InitializeComponent();

    protected override Window CreateWindow(IActivationState? activationState) => new Window(new MainPage()) { Title = "QUAVEZA.Mobile.V2" };
}
