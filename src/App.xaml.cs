using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quavetia
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class App : Application
    {
        public App()
        {
            // The resources must be loaded before MainPage, whose XAML asks for NormalFortniteFont.
            InitializeComponent();
            // MainPage and QuestionPage navigate with PushAsync and PopAsync, which need a
            // NavigationPage around them.
            MainPage = new NavigationPage(new MainPage());
        }
    }
}
