namespace SelteVio.ViewModels
{
    /// <summary>
    /// Base of the classes that screens bind to.
    /// </summary>
    public class BaseViewModel
    {
    }
}
