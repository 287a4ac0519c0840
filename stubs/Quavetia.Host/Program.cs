// Stand-in for the phone: starts the app and shows it on this console.
using System;
using System.IO;

namespace Quavetia.Host
{
    public static class Program
    {
        public static void Main()
        {
            var app = Phone.Start(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Quavetia", "properties.xml"));
            new Screen(app).Run(Console.In);
        }
    }
}
