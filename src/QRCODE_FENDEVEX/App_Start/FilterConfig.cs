/*
 * Adds HandleErrorAttribute to the global filters, so MVC error handling covers every controller
 * action.
 */
using System.Web;
using System.Web.Mvc;

namespace QRCODE_FENDEVEX
{
    public class FilterConfig
    {
        public static void RegisterGlobalFilters(GlobalFilterCollection filters)
        {
            filters.Add(new HandleErrorAttribute());
        }
    }
}
