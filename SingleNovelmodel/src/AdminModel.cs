/*
 * Plain data holder for one administrator record: ID, user name, password, an error count and the
 * last error time.
 */
using System;

namespace SingleNovel.model
{
    /// <summary>
    /// 管理员表
    /// </summary>
    public class AdminModel
    {
        public int AdminID { get; set; }
        public String UserName { get; set; }
        public String PassWord { get; set; }
        public int ErrorCount { get; set; }
        /// <summary>
        /// DateTime is a value type, so this is DateTime.MinValue until something assigns it.
        /// </summary>
        public DateTime LastErrorDateTime { get; set; }
    }
}
