/*
 * Admin page for the single book configuration record (name, subject, author, keywords,
 * description, status, and the volume and comment switches). On the first load it fills the form
 * only if a record exists. On save it collects every field into a new BookConfigModel, then
 * updates the existing record or adds one when none exists yet. Any copy cached under "bookconfig"
 * is left unchanged here, so other readers of that cache keep the old values until it expires or
 * is cleared.
 */
using SingleNovel.bll;
using SingleNovel.model;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SingleNovel.web.Admin.config
{
    public partial class edit : SingleNovel.common.AdminPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.IsPostBack)
            {
                // IsExists returning more than zero means a record is present; with none, the form
                // starts blank.
                if ((new BookConfigBll()).IsExists() > 0)
                {
                    this.ShowNovel();
                }
            }
        }
        /// <summary>
        /// Every field is taken from the form, so an empty text box overwrites the stored value
        /// with an empty string.
        /// </summary>
        protected void btnEdit_Click(object sender, EventArgs e)
        {
            string bookName = txtBookName.Text.Trim();
            string bookSubject = txtBookSubject.Text.Trim();
            string bookAuthor = txtBookAuthor.Text.Trim();
            string bookKeywords = txtBookKeywords.Text.Trim();
            string bookDescription = txtBookDescription.Text.Trim();
            string bookStatus = txtBookStatus.Text.Trim();
            bool isEnableVolume = chkIsEnableVolume.Checked;
            bool isEnableComment = chkIsEnableComment.Checked;

            BookConfigModel bookConfig = new BookConfigModel();
            bookConfig.BookAuthor = bookAuthor;
            bookConfig.BookDescription = bookDescription;
            bookConfig.BookKeywords = bookKeywords;
            bookConfig.BookName = bookName;
            bookConfig.BookStatus = bookStatus;
            bookConfig.BookSubject = bookSubject;
            bookConfig.IsEnableVolume = isEnableVolume;
            bookConfig.IsEnableComment = isEnableComment;
            // Exists is checked again at save time, so the first save on a fresh install creates
            // the record and later saves update it.
            if ((new BookConfigBll()).IsExists() > 0)
            {
                new BookConfigBll().Update(bookConfig);
            }
            else
            {
                new BookConfigBll().Add(bookConfig);
            }

        }

        /// <summary>
        /// Copies the stored configuration into the text boxes and check boxes; called only when a
        /// record exists.
        /// </summary>
        protected void ShowNovel()
        {
            BookConfigModel BookConfig = new BookConfigBll().GetBookConfig();
            txtBookAuthor.Text = BookConfig.BookAuthor;
            txtBookDescription.Text = BookConfig.BookDescription;
            txtBookKeywords.Text = BookConfig.BookKeywords;
            txtBookName.Text = BookConfig.BookName;
            txtBookStatus.Text = BookConfig.BookStatus;
            txtBookSubject.Text = BookConfig.BookSubject;
            chkIsEnableVolume.Checked = BookConfig.IsEnableVolume;
            chkIsEnableComment.Checked = BookConfig.IsEnableComment;
        }
    }
}
