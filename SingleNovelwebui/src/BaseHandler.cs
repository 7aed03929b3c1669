/*
 * Base session-enabled handler: subclasses override the empty ProcessRequest and read bookconfig,
 * which is loaded when the handler is constructed.
 */
using System.Web;
using System.Web.SessionState;
using SingleNovel.bll;
using SingleNovel.model;

namespace SingleNovel.web.ui {
    /// <summary>
    /// 基类Handler
    /// </summary>
    public class BaseHandler :  IHttpHandler, IRequiresSessionState {
        public BookConfigModel bookconfig = new BookConfigBll().GetBookConfig();
        public virtual void ProcessRequest(HttpContext context) {
            
        }

        /// <summary>
        /// False, so instances are not pooled and each request reloads bookconfig.
        /// </summary>
        public bool IsReusable {
            get {
                return false;
            }
        }
    }
}
