using ZennoRen.Mvvm.ViewModel;

namespace ZennoRen.EasyGrader.ViewModel
{
    /// <summary>
    /// Main page contract that receives size changes from the view.
    /// </summary>
    public interface IMainPageViewModel : IPageViewModel
    {
        /// <summary>
        /// Triggers the width,height change event.
        /// </summary>
        /// <param name="width">The width.</param>
        /// <param name="height">The height.</param>
        void LayoutChanged(double width, double height);
    }
}
