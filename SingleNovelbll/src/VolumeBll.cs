/*
 * Volume business layer: each method delegates to a VolumeDal field and returns its value
 * unchanged.
 */
using System.Collections.Generic;
using SingleNovel.dal;
using SingleNovel.model;

namespace SingleNovel.bll
{
    public class VolumeBll
    {
        //声明数据访问层类实例
        VolumeDal dal = new VolumeDal();

        public int Add(VolumeModel model)
        {
            return dal.Add(model);
        }

        public int Delete(int id)
        {
            return dal.Delete(id);
        }

        public int Update(VolumeModel model)
        {
            return dal.Update(model);
        }

        public VolumeModel Details(int id)
        {
            return dal.Details(id);
        }

        /// <summary>
        /// The whole list comes from one data layer call with no paging.
        /// </summary>
        public List<VolumeModel> GetAllVolumeList()
        {
            return dal.GetAllVolumeList();
        }

        /// <summary>
        /// Returns chapter models (BookModel) but reads them through VolumeDal, not BookDal.
        /// </summary>
        public List<BookModel> GetBookListByVolumeID(int id)
        {
            return dal.GetBookListByVolumeID(id);
        }


    }
}
