using System;

namespace SingleNovel.model
{
    /// <summary>
    /// 小说章节
    /// </summary>
    public class BookModel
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
            // Defaults to 0 until a value is assigned; the setter accepts any int, including
            // negatives.
            get { return _ID; }
            set { _ID = value; }
        }
        /// <summary>
        /// 分卷ID
        /// </summary>
        private int _VID;

        /// <summary>
        /// 分卷ID
        /// </summary>
        public int VID
        {
            // Holds the same kind of value as VolumeModel.VID, but nothing here checks that such a
            // volume exists.
            get { return _VID; }
            set { _VID = value; }
        }
        /// <summary>
        /// 章节标题
        /// </summary>
        private String _Title;

        /// <summary>
        /// 章节标题
        /// </summary>
        public String Title
        {
            get { return _Title; }
            set { _Title = value; }
        }
        /// <summary>
        /// 内容
        /// </summary>
        private string _Content;

        /// <summary>
        /// 内容
        /// </summary>
        public string Content
        {
            // Holds the full chapter body as a single string with no length limit applied by this
            // class.
            get { return _Content; }
            set { _Content = value; }
        }
        /// <summary>
        /// 添加日期
        /// </summary>
        private DateTime _AddDate;

        /// <summary>
        /// 添加日期
        /// </summary>
        public DateTime AddDate
        {
            // A value type: an unassigned date reads as DateTime.MinValue, not null.
            get { return _AddDate; }
            set { _AddDate = value; }
        }
        /// <summary>
        /// 人气
        /// </summary>
        private int _Hits;

        /// <summary>
        /// 人气
        /// </summary>
        public int Hits
        {
            // A plain int with no guard, so it starts at 0 and accepts negative values.
            get { return _Hits; }
            set { _Hits = value; }
        }
    }
}
