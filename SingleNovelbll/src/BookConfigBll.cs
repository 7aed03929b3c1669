/*
 * Novel settings business layer that forwards each call to its own BookConfigDal and returns the
 * result as is.
 */
using SingleNovel.dal;
using SingleNovel.model;

namespace SingleNovel.bll
{
    public class BookConfigBll
    {
        //声明数据访问层类实例
        BookConfigDal dal = new BookConfigDal();

        //添加小说基本信息
        public int Add(BookConfigModel model)
        {
            return dal.Add(model);
        }

        //修改小说基本信息
        public int Update(BookConfigModel model)
        {
            return dal.Update(model);
        }

        //获取小说基本信息
        public BookConfigModel GetBookConfig()
        {
            return dal.GetBookConfig();
        }

        /// <summary>
        /// Returns the data layer's int as given, not a bool like the other IsExists methods.
        /// </summary>
        public int IsExists()
        {
            return dal.IsExists();              
        }
    }
}
