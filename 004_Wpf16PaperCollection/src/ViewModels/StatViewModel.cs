namespace Wpf16_PaperCollection.ViewModels
{
    /// <summary>
    /// The data context of StatPage, which binds nothing yet.
    /// </summary>
    public class StatViewModel
    {
    }
}
