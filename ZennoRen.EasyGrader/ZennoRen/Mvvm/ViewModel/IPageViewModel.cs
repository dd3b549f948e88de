namespace ZennoRen.Mvvm.ViewModel
{
    /// <summary>
    /// View model of a page, which gives the page its title.
    /// </summary>
    public interface IPageViewModel
    {
        string Title { get; }
    }
}
