using System;

namespace SingleNovel.model
{
    /// <summary>
    /// 友情链接
    /// </summary>
    public class LinkModel
    {
        /// <summary>
        /// 自增ID
        /// </summary>
        private int _ID;

        /// <summary>
        /// 自增ID
        /// </summary>
        public int ID
        {
            // Defaults to 0 until a value is assigned.
            get { return _ID; }
            set { _ID = value; }
        }
        /// <summary>
        /// 网站名称
        /// </summary>
        private String _SiteName;

        /// <summary>
        /// 网站名称
        /// </summary>
        public String SiteName
        {
            // Stored as given; an empty or null name passes unchanged.
            get { return _SiteName; }
            set { _SiteName = value; }
        }
        /// <summary>
        /// 网站地址
        /// </summary>
        private String _SiteUrl;

        /// <summary>
        /// 网站地址
        /// </summary>
        public String SiteUrl
        {
            // The address is kept as raw text and never parsed or checked as a URI here.
            get { return _SiteUrl; }
            set { _SiteUrl = value; }
        }
        /// <summary>
        /// 排序
        /// </summary>
        private int _Sort;

        /// <summary>
        /// 排序
        /// </summary>
        public int Sort
        {
            // Defaults to 0, so links whose order was never set share the same value.
            get { return _Sort; }
            set { _Sort = value; }
        }
        /// <summary>
        /// 联系方式
        /// </summary>
        private String _Contact;

        /// <summary>
        /// 联系方式
        /// </summary>
        public String Contact
        {
            // Free-form contact text with no format enforced.
            get { return _Contact; }
            set { _Contact = value; }
        }
    }
}
