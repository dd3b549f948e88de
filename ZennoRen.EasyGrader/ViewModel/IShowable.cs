namespace ZennoRen.EasyGrader.ViewModel
{
    /// <summary>
    /// Lets a view model react when its view appears or disappears.
    /// </summary>
    public interface IShowable
    {
        /// <summary>
        /// Occurs when the this view is shown.
        /// </summary>
        void OnShow();

        /// <summary>
        /// Occurs when the this view is hidden.
        /// </summary>
        void OnHide();
    }
}
