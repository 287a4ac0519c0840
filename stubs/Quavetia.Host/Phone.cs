// Stand-in for the phone's start: does what Forms.Init and LoadApplication do in a phone's head.
using Quavetia.SmallActions;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Quavetia.Host
{
    public static class Phone
    {
        /// <summary>
        /// Starts the app with its saved properties kept in the given file.
        /// </summary>
        public static App Start(string propertiesFile)
        {
            var platform = new PlatformServices();
            Device.PlatformServices = platform;
            DependencyService.RegisterSingleton<ISystemResourcesProvider>(platform);
            DependencyService.RegisterSingleton<IDeserializer>(new PropertyStore(propertiesFile));
            DependencyService.RegisterSingleton<IEventTracker>(new EventTracker());

            var app = new App();
            // A phone's renderer enables each page it shows; until then a page holds back its alerts.
            app.DescendantAdded += (s, e) => { if (e.Element is Page page) page.IsPlatformEnabled = true; };
            foreach (var page in app.MainPage.Navigation.NavigationStack)
                page.IsPlatformEnabled = true;
            return app;
        }
    }
}
