/*
 * Builds a link that switches between the mobile and desktop renderings of the current page, using
 * FriendlyUrls' switch-view route. The control hides itself when that route is not registered.
 */
using System;
using Microsoft.AspNet.FriendlyUrls;
using Microsoft.AspNet.FriendlyUrls.Resolvers;
using System.Web;
using System.Web.Routing;
using System.Web.UI;

namespace EBSApp
{
    public partial class ViewSwitcher : System.Web.UI.UserControl
    {
        protected string CurrentView { get; private set; }
        protected string AlternateView { get; private set; }
        protected string SwitchUrl { get; private set; }

        protected void Page_Load(object sender, EventArgs e)
        {
            // The current mode comes from the request context, and the alternate mode is always
            // the other of the two.
            var isMobileView = WebFormsFriendlyUrlResolver.IsMobileView(new HttpContextWrapper(Context));
            CurrentView = isMobileView ? "Mobile" : "Desktop";
            AlternateView = isMobileView ? "Desktop" : "Mobile";
            string switchViewRoute = "AspNet.FriendlyUrls.SwitchView";
            // RouteTable lookup by name returns null when no such route exists, so the control
            // becomes invisible and exits before building a URL.
            RouteBase switchViewRouteBase = RouteTable.Routes[switchViewRoute];
            if (switchViewRouteBase == null)
            {
                Visible = false;
                return;
            }
            // The route values carry the target mode and fromMode=true.
            string switchUrl = GetRouteUrl(switchViewRoute, new { mode = AlternateView, fromMode = true });
            // The current raw URL is URL-encoded into ReturnUrl, so the switch can return to this
            // page; for example, /User becomes %2fUser.
            switchUrl = switchUrl + "?ReturnUrl=" + HttpUtility.UrlEncode(Request.RawUrl);
            SwitchUrl = switchUrl;
        }
    }
}
