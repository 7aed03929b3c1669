/*
 * Application class that registers URL routes at startup: the site root maps to view/index.aspx,
 * and "read/{id}" and "volume/{id}" map to their view pages. The remaining application and session
 * events are empty.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;

namespace SingleNovel.web
{
    public class Global : System.Web.HttpApplication
    {
        public static void RegisterRoutes(System.Web.Routing.RouteCollection routes)
        {
            // Keeps .axd resource handler requests out of page routing.
            routes.Ignore("{resource}.axd/{*pathInfo}");

            routes.MapPageRoute("index", "", "~/view/index.aspx");
            // The \d+ constraint only matches digits. For example, "read/12" routes to read.aspx
            // with id 12, while "read/abc" does not match this route.
            routes.MapPageRoute("read", "read/{id}", "~/view/read.aspx", 
                true, null, new System.Web.Routing.RouteValueDictionary { {"id",@"\d+"  } });
            routes.MapPageRoute("volume", "volume/{id}", "~/view/volume.aspx",
                true, null, new System.Web.Routing.RouteValueDictionary { { "id", @"\d+" } });
        }
        protected void Application_Start(object sender, EventArgs e)
        {
            // Routes are added once per application start into the shared RouteTable.
            RegisterRoutes(System.Web.Routing.RouteTable.Routes);
        }

        protected void Session_Start(object sender, EventArgs e)
        {

        }

        protected void Application_BeginRequest(object sender, EventArgs e)
        {

        }

        protected void Application_AuthenticateRequest(object sender, EventArgs e)
        {

        }

        protected void Application_Error(object sender, EventArgs e)
        {

        }

        protected void Session_End(object sender, EventArgs e)
        {

        }

        protected void Application_End(object sender, EventArgs e)
        {

        }
    }
}
