/*
 * Builds an HttpContext with an in-process session for code that reads HttpContext.Current, and
 * clears it again afterwards. Start and Stop are meant to be used as a pair around each use.
 */
using System;
using System.IO;
using System.Web;
using System.Web.Hosting;
using System.Web.SessionState;

namespace DradeVio.Tests
{
    /// <summary>
    /// Plays the web server's part: a real HttpContext for the application folder, with a Session.
    /// </summary>
    public static class WebContext
    {
        /// <summary>
        /// The folder becomes the application's physical root, and a slash is added if it is
        /// missing. The context is set as the current one, and its session is returned wrapped as
        /// an HttpSessionStateBase.
        /// </summary>
        public static HttpSessionStateBase Start(string folder)
        {
            AppDomain.CurrentDomain.SetData(".appPath", folder.TrimEnd('/') + "/");
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            AppDomain.CurrentDomain.SetData(".appId", "test");
            HttpContext context = new HttpContext(new SimpleWorkerRequest("default.aspx", "", new StringWriter()));
            // Creates a new in-process session with a random id, a 20-minute timeout and cookie
            // mode.
            HttpSessionStateContainer session = new HttpSessionStateContainer(Guid.NewGuid().ToString("N"), new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false);
            SessionStateUtility.AddHttpSessionStateToContext(context, session);
            HttpContext.Current = context;
            return new HttpSessionStateWrapper(context.Session);
        }

        /// <summary>
        /// Removes the context set by Start, so later code does not see the old request and
        /// session.
        /// </summary>
        public static void Stop()
        {
            HttpContext.Current = null;
        }
    }
}
