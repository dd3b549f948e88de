/*
 * Hosts the app's Shell: it registers two navigation routes, passes its size to a shell view model
 * on creation and on each layout change, and after each navigation calls OnHide on the previous
 * page's binding context and OnShow on the new one when they implement IShowable. Disposing
 * removes the layout handler.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using View = ZennoRen.EasyGrader.View;
using ViewModel = ZennoRen.EasyGrader.ViewModel;

namespace ZennoRen.EasyGrader
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AppShell : Shell, IDisposable
    {
        #region Fields

        bool mDisposed;
        /// <summary>
        /// Page shown before the latest navigation, kept so it can be hidden on the next one.
        /// </summary>
        Page FormerPage;

        private readonly ViewModel.ShellViewModel ViewModel;

        #endregion

        #region Initialization

        public AppShell()
        {
            InitializeComponent();

            BindingContext = ViewModel = new ViewModel.ShellViewModel();

            Routing.RegisterRoute("CalculatorPage", typeof(View.CalculatorPage));
            Routing.RegisterRoute("ChartPage", typeof(View.ChartPage));

            LayoutChanged += AppShell_LayoutChanged;

            // Sends the size once up front, since LayoutChanged only fires on later layout passes.
            ViewModel.LayoutChanged(Width, Height);
        }

        #endregion

        #region EventHandlers

        private void AppShell_LayoutChanged(object sender, System.EventArgs e)
        {
            ViewModel.LayoutChanged(Width, Height);
        }

        protected override void OnNavigated(ShellNavigatedEventArgs args)
        {
            base.OnNavigated(args);

            // Runs before FormerPage is overwritten, so the page being left is hidden before the
            // new page is shown.
            if(FormerPage != null && FormerPage.BindingContext is ViewModel.IShowable)
            {
                (FormerPage.BindingContext as ViewModel.IShowable)?.OnHide();
            }

            FormerPage = CurrentPage;

            if(CurrentPage != null && CurrentPage.BindingContext is ViewModel.IShowable)
            {
                (CurrentPage.BindingContext as ViewModel.IShowable)?.OnShow();
            }
        }

        #endregion

        #region IDisposable

        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        ~AppShell()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The flag makes a repeated call skip the unsubscribe.
            if (!mDisposed)
            {

                LayoutChanged -= AppShell_LayoutChanged;

            }

            mDisposed = true;
        }

        #endregion
    }
}
