/*
 * Friend link business layer whose methods each forward to a LinkDal field and return its result,
 * with no validation added.
 */
using System.Collections.Generic;
using SingleNovel.model;
using SingleNovel.dal;

namespace SingleNovel.bll
{
    //友情链接业务逻辑层
    public class LinkBll
    {
        //声明数据访问层类实例
        LinkDal dal = new LinkDal();

        //添加一条友情链接信息
        public int Add(LinkModel model)
        {
            return dal.Add(model);
        }

        //删除一条友情链接信息
        public int Delete(int id)
        {
            // The int result is the data layer's value, passed back without interpretation.
            return dal.Delete(id);
        }

        //修改一条友情链接信息
        public int Update(LinkModel model)
        {
            return dal.Update(model);
        }

        //获得一条友情链接详细信息
        public LinkModel Details(int id)
        {
            return dal.Details(id);
        }

        //获得所有友情链接列表信息
        public List<LinkModel> GetAll()
        {
            return dal.GetAll();
        }
    }
}
