// Stand-in for Xamarin.CommunityToolkit: the localization resource manager and the Translate and
// ImageResource markup extensions, under the toolkit's XAML namespace.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Resources;
using Xamarin.CommunityToolkit.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

[assembly: XmlnsDefinition("http://xamarin.com/schemas/2020/toolkit", "Xamarin.CommunityToolkit.Extensions")]

namespace Xamarin.CommunityToolkit.Helpers
{
    /// <summary>
    /// Looks texts up in one resource manager, in the current culture; a culture change refreshes
    /// every text bound to it.
    /// </summary>
    public class LocalizationResourceManager : INotifyPropertyChanged
    {
        private ResourceManager mResourceManager;
        private CultureInfo mCurrentCulture = CultureInfo.CurrentUICulture;

        public static LocalizationResourceManager Current { get; } = new LocalizationResourceManager();

        public event PropertyChangedEventHandler PropertyChanged;

        public CultureInfo CurrentCulture
        {
            get => mCurrentCulture;
            set
            {
                mCurrentCulture = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(null));
            }
        }

        public string this[string text] => mResourceManager.GetString(text, CurrentCulture);

        public void Init(ResourceManager resource)
        {
            mResourceManager = resource;
        }
    }
}

namespace Xamarin.CommunityToolkit.Extensions
{
    [ContentProperty(nameof(Text))]
    public class TranslateExtension : IMarkupExtension<BindingBase>
    {
        public string Text { get; set; } = string.Empty;

        public BindingBase ProvideValue(IServiceProvider serviceProvider) =>
            new Binding($"[{Text}]", BindingMode.OneWay, source: LocalizationResourceManager.Current);

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => ProvideValue(serviceProvider);
    }

    [ContentProperty(nameof(Id))]
    public class ImageResourceExtension : IMarkupExtension<ImageSource>
    {
        public string Id { get; set; }

        /// <summary>
        /// The image is an embedded resource of the application's assembly.
        /// </summary>
        public ImageSource ProvideValue(IServiceProvider serviceProvider) =>
            Id == null ? null : ImageSource.FromResource(Id, Application.Current?.GetType().Assembly);

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => ProvideValue(serviceProvider);
    }
}
