/*
 * Admin page that empties the application cache. The button handler walks every cached entry,
 * removes each by key and lists the removed keys in the msg text box, one per line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SingleNovel.web.Admin.config
{
    public partial class removecache : SingleNovel.common.AdminPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        protected void btnClearCache_Click(object sender, EventArgs e)
        {
            System.Text.StringBuilder msgstr = new System.Text.StringBuilder();

            // Each key is removed from this.Cache, the same application cache being enumerated,
            // while the enumeration is still running.
            foreach (System.Collections.DictionaryEntry de in HttpContext.Current.Cache)
            {
                this.Cache.Remove(de.Key.ToString());
                msgstr.Append(de.Key.ToString() + "已经被清除.\n");
            }

            // If the cache was already empty the message box is left blank.
            msg.Text = msgstr.ToString();
            
        }
    }
}
