/*
 * Gives the About page its localized texts, the assembly's version, and a command that opens the
 * web site named in the application resources.
 */
using System;
using Xamarin.Forms;
using ZennoRen.Commands;
using ZennoRen.EasyGrader.Resources;

namespace ZennoRen.EasyGrader.ViewModel
{
    /// <summary>
    /// The app's details, and the publisher's web site.
    /// </summary>
    public class AboutPageViewModel : IAboutPageViewModel
    {
        public AboutPageViewModel()
        {
            // The address is read from Application.Current.Resources each time the command runs,
            // and new Uri needs it to be an absolute address.
            OpenWebSite = new DelegateCommand(() => Device.OpenUri(new Uri((string)Application.Current.Resources["WebSiteString"])));
        }

        public string Title => AppResources.About_Title;

        public string AppName => AppResources.App_Title;

        public string Description => AppResources.About_DescriptionText;

        /// <summary>
        /// Taken from the assembly that holds this type, on each read.
        /// </summary>
        public string AppVersion => GetType().Assembly.GetName().Version.ToString();

        public DelegateCommand OpenWebSite { get; }
    }
}
