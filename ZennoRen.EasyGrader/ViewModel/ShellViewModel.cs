using System;
using Xamarin.Forms;
using ZennoRen.Commands;
using ZennoRen.EasyGrader.Resources;
using ZennoRen.Services.Display;
using ZennoRen.Services.Font;

namespace ZennoRen.EasyGrader.ViewModel
{
    /// <summary>
    /// View model of the app's shell: its web links, and the text sizes that follow its layout.
    /// </summary>
    public class ShellViewModel : BindableBase, IMainPageViewModel
    {
        private const double SmallLayoutWidth = 360;
        private const double LargeLayoutWidth = 600;

        private readonly IFontService mFontService = DependencyService.Resolve<IFontService>();
        private readonly IDisplayService mDisplayService = DependencyService.Resolve<IDisplayService>();

        public ShellViewModel()
        {
            InfoCommand = new DelegateCommand<string>(OpenWebPage);
            PrivacyCommand = new DelegateCommand<string>(OpenWebPage);
        }

        public string Title => AppResources.App_Title;

        /// <summary>
        /// Opens the web page whose address is the command parameter.
        /// </summary>
        public DelegateCommand<string> InfoCommand { get; }

        /// <summary>
        /// Opens the web page whose address is the command parameter.
        /// </summary>
        public DelegateCommand<string> PrivacyCommand { get; }

        /// <summary>
        /// Picks the text sizes by the shorter side of the layout; before the first layout, when
        /// the size is still unknown, by the shorter side of the display.
        /// </summary>
        public void LayoutChanged(double width, double height)
        {
            if (width <= 0 || height <= 0)
            {
                width = mDisplayService.Width;
                height = mDisplayService.Height;
            }

            double shortSide = Math.Min(width, height);
            mFontService.SetFontSize(shortSide < SmallLayoutWidth ? FontSizeType.Small
                : shortSide < LargeLayoutWidth ? FontSizeType.Normal
                : FontSizeType.Large);
        }

        private static void OpenWebPage(string address) => Device.OpenUri(new Uri(address));
    }
}
