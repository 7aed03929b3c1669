/*
 * Serves a volume page: parses the route id, loads that volume's book list and volume details
 * through the application cache, and on first request renders them, with the bookconfig field,
 * into the volume.html template written straight to the response.
 */
using System;
using System.Collections.Generic;
using System.Web;
using SingleNovel.bll;
using SingleNovel.common;
using SingleNovel.model;
using SingleNovel.web.ui;

namespace SingleNovel.web.view
{
    public class volume : BasePage
    {
        protected int id;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (int.TryParse(RouteData.Values["id"].ToString(), out id))
            {
                if (Cache[string.Format("volume_getbookbyvid_{0}", id)] == null)
                {
                    list = new BookBll().GetBookByVID(id);
                    // Absolute expiry after 12 hours; TimeSpan.Zero means no sliding renewal, so
                    // changes appear within 12 hours.
                    Cache.Insert(string.Format("volume_getbookbyvid_{0}", id), list, null, DateTime.Now.AddHours(12), TimeSpan.Zero);
                }
                else
                {
                    list = (List<BookModel>)Cache[string.Format("volume_getbookbyvid_{0}", id)];
                }
            }
            else
            {
                // Redirect ends the response by default, so rendering below is skipped for a
                // non-numeric id.
                Response.Redirect("/");
            }

            if (!IsPostBack)
            {

                // GetVolumeModel reads id, so it must follow the parse above.
                Tuple<List<BookModel>, BookConfigModel, VolumeModel> pagedata = new Tuple<List<BookModel>, BookConfigModel, VolumeModel>(list, bookconfig, GetVolumeModel());
                Response.Write(TemplateHelper.RenderHtml("volume.html", pagedata));
            }
        }
        protected List<BookModel> list = new List<BookModel>();

        protected VolumeModel GetVolumeModel()
        {
            if (Cache[string.Format("getvolumemodel_{0}", id)] == null)
            {
                var volumemodel = new VolumeBll().Details(id);
                // Details expire after 6 hours, separately from the 12-hour book list.
                Cache.Insert(string.Format("getvolumemodel_{0}", id), volumemodel, null, DateTime.Now.AddHours(6), TimeSpan.Zero);
                return volumemodel;
            }
            return Cache[string.Format("getvolumemodel_{0}", id)] as VolumeModel;
        }
    }
}
