using System;

namespace SingleNovel.model
{
    /// <summary>
    /// 分卷表
    /// </summary>
    public class VolumeModel
    {
        /// <summary>
        /// 分卷ID 
        /// </summary>
        private int _VID;

        /// <summary>
        /// 分卷ID 
        /// </summary>
        public int VID
        {
            // Defaults to 0 on a new instance; chapters refer to this value through BookModel.VID.
            get { return _VID; }
            set { _VID = value; }
        }
        /// <summary>
        /// 分卷名称
        /// </summary>
        private String _VName;

        /// <summary>
        /// 分卷名称
        /// </summary>
        public String VName
        {
            // Stored as given; the setter does no null or empty check.
            get { return _VName; }
            set { _VName = value; }
        }
    }
}
