/*
 * Renders an NVelocity template from the site's ~/templates folder. Each call sets up a new
 * file-loading engine, exposes the caller's object to the template as $data, and returns the
 * merged text.
 */
using System.Web;
using System.Web.Hosting;
using NVelocity;
using NVelocity.App;
using System.IO;
using NVelocity.Context;

namespace SingleNovel.common
{
    public  class TemplateHelper
    {
        public static string RenderHtml(string name, object data)
        {
            //输出html文件
            VelocityEngine ve = new VelocityEngine();
            ve.SetProperty("resource.loader", "file");
            ve.SetProperty("file.resource.loader.path", HostingEnvironment.MapPath("~/templates"));
            // Init has to come after both SetProperty calls so the loader settings take effect.
            ve.Init();
            VelocityContext vc = new VelocityContext();
            vc.Put("data", data);
            NVelocity.Template nvTemplate = ve.GetTemplate(name);
            StringWriter sw = new StringWriter();
            nvTemplate.Merge(vc, sw);
            return sw.GetStringBuilder().ToString();
        }
    }

}
