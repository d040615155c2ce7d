/*
 * Returns a fixed HTML head that gives paragraphs a 1.4em line height and hidden overflow.
 */
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;

namespace SelteVio
{
    public class HtmlLabelStyle
    {

        public static object CreateDocument()
        {
         return  "<head> <style> p { line-height:1.4em!important; overflow:hidden!important; } </style> </head>";
        }
    }
}
