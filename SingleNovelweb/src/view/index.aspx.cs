/*
 * Site home page. It gathers the book configuration, the volumes each paired with their chapters,
 * the friendly links and the full chapter list. It renders them through the "index.html" template
 * with TemplateHelper. Each list is kept in the application cache with an absolute expiry: three
 * hours for chapters and volumes, one hour for links. Edits made in the admin pages may therefore
 * not show here until expiry or until removecache.aspx clears the cache.
 */
using SingleNovel.model;
using SingleNovel.bll;
using SingleNovel.web.ui;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SingleNovel.common;


namespace SingleNovel.web.view
{
    public partial class index : SingleNovel.web.ui.BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The anonymous object's property names (config, dict, links, chaptors) are the names
            // the template uses.
            var result = new { config = GetBookConfigModel(), dict = Dict(), links = GetAllLink(), chaptors = GetAllChapter() };

            Response.Write(TemplateHelper.RenderHtml("index.html", result));
        }



        /// <summary>
        /// Builds a map from each volume to the chapters with that VID, or returns the cached map.
        /// Chapters with VID 0 belong to no volume and are not in this map.
        /// </summary>
        protected Dictionary<VolumeModel, List<BookModel>> Dict()
        {
            if (Cache["index_getallbook_volume"] == null)
            {
                Dictionary<VolumeModel, List<BookModel>> list = new Dictionary<VolumeModel, List<BookModel>>();
                List<VolumeModel> listVolume = new VolumeBll().GetAllVolumeList();
                for (int i = 0; i < listVolume.Count; i++)
                {
                    list.Add(listVolume[i], (new BookBll()).GetBookByVID(listVolume[i].VID));
                }
                // TimeSpan.Zero means no sliding expiry, so the entry expires exactly three hours
                // after insertion regardless of reads.
                Cache.Insert("index_getallbook_volume", list, null, DateTime.Now.AddHours(3), TimeSpan.Zero);
                return list;
            }
            else
            {
                return this.Cache["index_getallbook_volume"] as Dictionary<VolumeModel, List<BookModel>>;
            }
        }

        protected List<LinkModel> GetAllLink()
        {
            if (this.Cache["link"] == null)
            {
                List<LinkModel> list = new List<LinkModel>();
                list = (new LinkBll()).GetAll();
                // Links expire after one hour, sooner than the chapter caches.
                Cache.Insert("link", list, null, DateTime.Now.AddHours(1), TimeSpan.Zero);
                return list;
            }
            else
            {
                return this.Cache["link"] as List<LinkModel>;
            }
        }
        protected List<BookModel> GetAllChapter()
        {
            if (this.Cache["index_getallbook"] == null)
            {
                // The list is read back from the cache right after insertion rather than returned
                // directly.
                this.Cache.Insert("index_getallbook", new BookBll().GetAllBook(), null, DateTime.Now.AddHours(3), TimeSpan.Zero);                
                return (List<BookModel>)this.Cache["index_getallbook"];
            }
            else
            {
                return (List<BookModel>)this.Cache["index_getallbook"];
            }
        }
    }
}
