/*
 * Registers the application's URL routes in the shared route table once, when the application
 * starts.
 */
using System;
using System.Web.Routing;

namespace EBSApp
{
    public class Global : System.Web.HttpApplication
    {
        protected void Application_Start(object sender, EventArgs e)
        {
            RouteConfig.RegisterRoutes(RouteTable.Routes);
        }
    }
}
