// Stand-in for Microsoft.AspNet.FriendlyUrls, which NuGet does not serve here: only the members that EBSApp calls.
using System.Web;
using System.Web.Compilation;
using System.Web.Hosting;
using System.Web.Routing;
using System.Web.UI;
using Microsoft.AspNet.FriendlyUrls.Resolvers;

namespace Microsoft.AspNet.FriendlyUrls
{
    /// <summary>
    /// Only Off is declared in this stub; the library's RedirectMode also has Permanent and
    /// Temporary, which send .aspx requests on to the extensionless URL.
    /// </summary>
    public enum RedirectMode { Off }

    public class FriendlyUrlSettings
    {
        public RedirectMode AutoRedirectMode { get; set; }
    }

    public static class FriendlyUrlRoutes
    {
        public static void EnableFriendlyUrls(this RouteCollection routes, FriendlyUrlSettings settings)
        {
            routes.Add("AspNet.FriendlyUrls.SwitchView", new Route("SwitchView/{mode}/{fromMode}", new SwitchView()));
            routes.Add(new PageRoute());
        }
    }

    // Serves ~/Name.aspx at /Name; in the mobile view, X.Master becomes X.Mobile.Master where that file exists.
    class PageRoute : RouteBase, IRouteHandler
    {
        static string PagePath(HttpContextBase context)
        {
            return context.Request.AppRelativeCurrentExecutionFilePath + ".aspx";
        }

        public override RouteData GetRouteData(HttpContextBase context)
        {
            // Matches only when the whole path plus .aspx is a file, unlike the library, which
            // also maps a path with extra trailing segments to the page found at its start.
            return HostingEnvironment.VirtualPathProvider.FileExists(PagePath(context)) ? new RouteData(this, this) : null;
        }

        public override VirtualPathData GetVirtualPath(RequestContext request, RouteValueDictionary values)
        {
            return null;
        }

        public IHttpHandler GetHttpHandler(RequestContext request)
        {
            var page = (Page)BuildManager.CreateInstanceFromVirtualPath(PagePath(request.HttpContext), typeof(Page));
            page.PreInit += (sender, e) =>
            {
                string mobile = page.MasterPageFile == null ? null : page.MasterPageFile.Replace(".Master", ".Mobile.Master");
                if (mobile != null && WebFormsFriendlyUrlResolver.IsMobileView(request.HttpContext) && HostingEnvironment.VirtualPathProvider.FileExists(mobile))
                    page.MasterPageFile = mobile;
            };
            return page;
        }
    }

    // Remembers the view chosen in {mode} for this browser and returns to ReturnUrl.
    class SwitchView : IRouteHandler, IHttpHandler
    {
        string mode;

        public IHttpHandler GetHttpHandler(RequestContext request)
        {
            return new SwitchView { mode = (string)request.RouteData.Values["mode"] };
        }

        public bool IsReusable { get { return false; } }

        public void ProcessRequest(HttpContext context)
        {
            context.Response.Cookies.Add(new HttpCookie(WebFormsFriendlyUrlResolver.ViewCookie, mode));
            context.Response.Redirect(context.Request.QueryString["ReturnUrl"] ?? "~/", false);
        }
    }
}

namespace Microsoft.AspNet.FriendlyUrls.Resolvers
{
    public static class WebFormsFriendlyUrlResolver
    {
        internal const string ViewCookie = "View";

        public static bool IsMobileView(HttpContextBase context)
        {
            HttpCookie cookie = context.Request.Cookies[ViewCookie];
            return cookie != null ? cookie.Value == "Mobile" : context.Request.Browser.IsMobileDevice;
        }
    }
}
