/*
 * Base page that, on Load, fills bookconfig from the ASP.NET cache, loading it through
 * BookConfigBll on a miss and caching it for three hours, then strips whitespace from the rendered
 * HTML before sending it.
 */
using System;
using System.Web;
using System.Web.UI;
using SingleNovel.bll;
using SingleNovel.model;
using System.IO;
using System.Text.RegularExpressions;

namespace SingleNovel.web.ui
{
    /// <summary>
    /// 网页头
    /// </summary>
    public class BasePage : Page
    {
        /// <summary>
        /// Empty config until Load replaces it, so anything reading it before Load sees default
        /// values.
        /// </summary>
        public BookConfigModel bookconfig = new BookConfigModel();
        public BasePage()
        {
            Load += BasePage_Load;
        }

        protected void BasePage_Load(object sender, EventArgs e)
        {
           
            bookconfig = GetBookConfigModel();
            
        }

        /// <summary>
        /// 获取全局配置
        /// </summary>
        public BookConfigModel GetBookConfigModel()
        {
            BookConfigModel bookConfigModel = new BookConfigModel();
            //如果缓存为null，则读取数据获取缓存
            if (Cache["bookconfig"] == null)
            {
                bookConfigModel = new BookConfigBll().GetBookConfig();
                //缓存全局配置数据
                Cache.Insert("bookconfig", bookConfigModel, null, DateTime.Now.AddHours(3), TimeSpan.Zero);
                return bookConfigModel;
            }
            bookConfigModel = (BookConfigModel)Cache["bookconfig"];
            return bookConfigModel;
        }

        protected override void Render(HtmlTextWriter writer)
        {
            StringWriter sw = new StringWriter();
            HtmlTextWriter htmlWriter = new HtmlTextWriter(sw);
            base.Render(htmlWriter);
            string html = sw.ToString();
            html = Regex.Replace(html, @"[\f\n\r\t\v]", "");
            html = Regex.Replace(html, @" {2,}", " ");
            // Drops one space after each tag; for example, '<b>  x' becomes '<b> x' on the
            // previous line, then '<b>x' here.
            html = Regex.Replace(html, @">[ ]{1}", ">");
            writer.Write(html);
        }

      
    }
}
