/*
 * Page that MainPage's markup defines; this code only loads it.
 */
namespace QUAVEZA.Mobile.V2;

public partial class MainPage : ContentPage
{

    public MainPage() => InitializeComponent();
}
