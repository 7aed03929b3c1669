/*
 * Novel chapter business layer: each method passes its arguments straight to a BookDal created
 * with the BookBll instance and returns that result unchanged, adding no checks of its own.
 */
using System.Collections.Generic;
using SingleNovel.dal;
using SingleNovel.model;

namespace SingleNovel.bll
{
    public class BookBll
    {
        //声明数据访问层类实例
        BookDal dal = new BookDal();

        //添加小说
        public int Add(BookModel model)
        {
            return dal.Add(model);
        }

        //修改小说
        public int Update(BookModel model)
        {
            return dal.Update(model);
        }

        //删除小说
        public int Delete(int id)
        {
            return dal.Delete(id);
        }

        //获取小说详细
        public BookModel Details(int id)
        {
            return dal.Details(id);
        }

        //获取上一篇
        public BookModel GetPrev(int id)
        {
            // Which record counts as previous or next is decided entirely in BookDal.GetPrev and
            // GetNext.
            return dal.GetPrev(id);
        }

        //获取下一篇
        public BookModel GetNext(int id)
        {
            return dal.GetNext(id);
        }

        //判断某章节小说是否存在
        public bool IsExists(int id)
        {
            return dal.IsExists(id);
        }

        //获取所有小说
        public List<BookModel> GetAllBook()
        {
            return dal.GetAllBook();
        }

        //获取某卷下的小说
        public List<BookModel> GetBookByVID(int id)
        {
            return dal.GetBookByVID(id);
        }

        //阅读量加1
        public bool Hits(int id)
        {
            // The bool comes straight from BookDal.Hits; no existence check is done here first.
            return dal.Hits(id);
        }
    }
}
