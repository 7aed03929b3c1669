using System;

namespace SingleNovel.model
{
    /// <summary>
    /// 网站配置
    /// </summary>
    public class BookConfigModel
    {
        /// <summary>
        /// 小说名称
        /// </summary>
        private String _BookName;

        /// <summary>
        /// 小说名称
        /// </summary>
        public String BookName
        {
            // Plain pass-through to the backing field; a null or empty name is stored unchanged.
            get { return _BookName; }
            set { _BookName = value; }
        }
        /// <summary>
        /// 小说标签
        /// </summary>
        private String _BookSubject;

        /// <summary>
        /// 小说标签
        /// </summary>
        public String BookSubject
        {
            // No format is enforced on the tag text; the setter keeps whatever string it receives.
            get { return _BookSubject; }
            set { _BookSubject = value; }
        }
        /// <summary>
        /// 小说作者
        /// </summary>
        private String _BookAuthor;

        /// <summary>
        /// 小说作者
        /// </summary>
        public String BookAuthor
        {
            get { return _BookAuthor; }
            set { _BookAuthor = value; }
        }
        /// <summary>
        /// 小说关键词
        /// </summary>
        private String _BookKeywords;

        /// <summary>
        /// 小说关键词
        /// </summary>
        public String BookKeywords
        {
            // Stored as one string; any splitting into separate keywords happens outside this
            // class.
            get { return _BookKeywords; }
            set { _BookKeywords = value; }
        }
        /// <summary>
        /// 小说描述
        /// </summary>
        private String _BookDescription;

        /// <summary>
        /// 小说描述
        /// </summary>
        public String BookDescription
        {
            get { return _BookDescription; }
            set { _BookDescription = value; }
        }
        /// <summary>
        /// 小说状态
        /// </summary>
        private String _BookStatus;

        /// <summary>
        /// 小说状态
        /// </summary>
        public String BookStatus
        {
            // Status is free text, not an enum, so any string, including null, is accepted.
            get { return _BookStatus; }
            set { _BookStatus = value; }
        }
        /// <summary>
        /// 章节列表
        /// </summary>
        private bool _IsEnableVolume;

        /// <summary>
        /// 章节列表
        /// </summary>
        public bool IsEnableVolume
        {
            // A bool that defaults to false, so a new configuration starts with volumes turned off
            // until this is set.
            get { return _IsEnableVolume; }
            set { _IsEnableVolume = value; }
        }
        /// <summary>
        /// 章节评论
        /// </summary>
        private bool _IsEnableComment;

        /// <summary>
        /// 章节评论
        /// </summary>
        public bool IsEnableComment
        {
            // Also defaults to false, so comments start disabled on a freshly created
            // configuration.
            get { return _IsEnableComment; }
            set { _IsEnableComment = value; }
        }
    }
}
