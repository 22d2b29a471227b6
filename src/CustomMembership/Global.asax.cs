/*
 * Sets up MVC routing at startup. After each request is authenticated, it rebuilds the request's
 * user from the forms-authentication cookie: the decrypted ticket is wrapped in a UserIdentity and
 * then a GenericPrincipal, which replaces HttpContext.Current.User.
 */
using System;
using System.Security.Principal;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.Security;
using CustomMembership.Models;

namespace CustomMembership {
    public partial class MvcApplication : HttpApplication {
        protected void Application_Start() {
            AreaRegistration.RegisterAllAreas();
            RegisterRoutes(RouteTable.Routes);
        }

        public static void RegisterRoutes(RouteCollection routes) {
            // A bare URL resolves to Tasks/Index, and the id segment may be left out.
            routes.MapRoute("Default", "{controller}/{action}/{id}", new { controller = "Tasks", action = "Index", id = UrlParameter.Optional });
        }

        public override void Init() {
            // Attached in Init, so each HttpApplication instance handles its own requests.
            PostAuthenticateRequest += MvcApplication_PostAuthenticateRequest;
            base.Init();
        }

        private void MvcApplication_PostAuthenticateRequest(object sender, EventArgs e) {
            HttpCookie authCookie = HttpContext.Current.Request.Cookies[FormsAuthentication.FormsCookieName];

            if (authCookie != null) {
                string authTicket = authCookie.Value;

                if (!string.IsNullOrEmpty(authTicket)) {
                    FormsAuthenticationTicket ticket = FormsAuthentication.Decrypt(authTicket);

                    UserIdentity userIdentity = new UserIdentity(ticket);

                    // Passing null roles leaves the principal with no role memberships.
                    GenericPrincipal userPrincipal = new GenericPrincipal(userIdentity, null);

                    HttpContext.Current.User = userPrincipal;
                }
            }
        }
    }
}
