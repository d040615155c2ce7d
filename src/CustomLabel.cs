/*
 * Declares two Label subclasses that add no behaviour beyond the base Label.
 */
using Xamarin.Forms;

namespace SelteVio
{
    public class CustomLabel : Label
    {

    }

    class HtmlLabel : Label
    {
       public  HtmlLabel()
        {
        }
    }
}
