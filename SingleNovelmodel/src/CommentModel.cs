using System;

namespace SingleNovel.model
{
    /// <summary>
    /// 章节评论
    /// </summary>
    public class CommentModel
    {
        /// <summary>
        /// 评论ID
        /// </summary>
        private int _CID;

        /// <summary>
        /// 评论ID
        /// </summary>
        public int CID
        {
            // Defaults to 0 on a new instance; the setter applies no range check.
            get { return _CID; }
            set { _CID = value; }
        }
        /// <summary>
        /// 章节ID
        /// </summary>
        private int _CBookID;

        /// <summary>
        /// 章节ID
        /// </summary>
        public int CBookID
        {
            // Holds the same kind of value as BookModel.ID; no link to an existing chapter is
            // checked here.
            get { return _CBookID; }
            set { _CBookID = value; }
        }
        /// <summary>
        /// 评论内容
        /// </summary>
        private string _CContent;

        /// <summary>
        /// 评论内容
        /// </summary>
        public string CContent
        {
            // The comment text is stored as given, with no trimming, length check or encoding.
            get { return _CContent; }
            set { _CContent = value; }
        }
        /// <summary>
        /// 评论日期
        /// </summary>
        private DateTime _CAddDate;

        /// <summary>
        /// 评论日期
        /// </summary>
        public DateTime CAddDate
        {
            // An unassigned value reads as DateTime.MinValue rather than null.
            get { return _CAddDate; }
            set { _CAddDate = value; }
        }
        /// <summary>
        /// 评论者
        /// </summary>
        private String _CUserName;

        /// <summary>
        /// 评论者
        /// </summary>
        public String CUserName
        {
            // Free text with no validation; null and empty names are both accepted.
            get { return _CUserName; }
            set { _CUserName = value; }
        }
        /// <summary>
        /// 记录评论IP 
        /// </summary>
        private String _CIP;

        /// <summary>
        /// 记录评论IP 
        /// </summary>
        public String CIP
        {
            // Kept as a string, so IPv4 and IPv6 text fit alike; the format is not checked.
            get { return _CIP; }
            set { _CIP = value; }
        }
    }
}
