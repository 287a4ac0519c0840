/*
 * Asks the user to rate the app once they have completed more than three questions across all
 * topics and have not rated it yet. A background thread waits five seconds, then the alert is
 * shown on the main thread. Choosing to rate opens the store link, sets IsAppRated and saves it,
 * and the other choice changes nothing, so a later call can prompt again.
 */
using System;
using System.Linq;
using System.Threading;
using Xamarin.Forms;

namespace Quavetia.SmallActions
{
    public static class RateApp
    {
        public static void RateMyApp(Page page)
        {
            if (!StaticContainer.IsAppRated)
            {
                var answeredCount = StaticContainer.Topics.Sum(s =>
                    s.Questions.Where(w => w.IsComplete).Count());

                // Four completed questions trigger the prompt, three do not.
                if(answeredCount >3)
                new Thread(() =>
                {
                    Thread.Sleep(5000);
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        if (await page.DisplayAlert("Rate this app", "If you enjoy this app, would you mind taking a moment to rate it? It won't take more than a minute. Thank you for your support!", "RATE NOW", "REMIND ME LATER"))
                        {
                            Device.OpenUri(new Uri(Settings.UrlToGooglePlay));
                            StaticContainer.IsAppRated = true;
                            DataManager.Save();
                        }
                    });
                }).Start();
            }
        }
    }
}
