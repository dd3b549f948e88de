using System;
using System.Collections.Generic;
using System.IO;
using Xamarin.Forms;
using ZennoRen.EasyGrader;
using ZennoRen.EasyGrader.Droid;

namespace EasyGrader.Tests
{
    /// <summary>
    /// The app started on the phone stand-in, as the start command starts it, with its data in a
    /// folder of its own.
    /// </summary>
    internal sealed class PhoneApp : IDisposable
    {
        public PhoneApp(string platform = Device.Android) : this(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()), platform)
        {
        }

        private PhoneApp(string folder, string platform)
        {
            Folder = folder;
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Directory.CreateDirectory(folder).FullName);
            Phone.Phone.Start(typeof(AndroidServiceBuilder).Assembly, platform);
            App = new App(new AndroidServiceBuilder(Phone.Phone.Context));
            Screen = Phone.Phone.Run(App);
        }

        public string Folder { get; }

        public App App { get; }

        public IReadOnlyList<string> Screen { get; private set; }

        public Shell Shell => (Shell)App.MainPage;

        /// <summary>
        /// Starts the app again on the same data, as after the phone closed it.
        /// </summary>
        public PhoneApp Restart() => new PhoneApp(Folder, Device.Android);

        public IReadOnlyList<string> ShowTab(string title) => Screen = Phone.Phone.ShowTab(Shell, title);

        public IReadOnlyList<string> Refresh() => Screen = Phone.Phone.Show(Shell);

        public T Find<T>(string name) where T : Element => Phone.Phone.Find<T>(Shell.CurrentPage, name);

        public Button Button(string text) => Phone.Phone.Button(Shell.CurrentPage, text);

        public T View<T>(Func<T, bool> match) where T : Element => Phone.Phone.View(Shell.CurrentPage, match, typeof(T).Name);

        public void Dispose()
        {
            try
            {
                Directory.Delete(Folder, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
