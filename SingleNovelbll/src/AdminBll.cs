/*
 * Admin business layer: every method forwards to its own AdminDal instance, and only Login and the
 * two checks add logic. Login first asks IsLocked, which reads the admin record by name, so a
 * locked account is refused without reaching the data layer's Login.
 */
using System;
using SingleNovel.model;
using SingleNovel.dal;

namespace SingleNovel.bll
{
    public class AdminBll
    {
        //声明数据访问层类实例
        AdminDal dal = new AdminDal();
        
        //管理员登录
        public int Login(string username, string password)
        {
            //判断该管理员是否有密码错误三次之内,15分钟内不能登录
            if (IsLocked(username) == true)
            {
                // -1 marks a lockout; nothing here changes the error count, which only moves
                // through UpdateErrorCount.
                return -1;
            }
            // Unknown names are never locked, so they also reach this call.
            return Convert.ToInt32(dal.Login(username, password));
        }

        //修改管理员信息
        public int Update(AdminModel model)
        {
            return dal.Update(model);
        }

        //修改管理员错误次数
        public int UpdateErrorCount(string username, int errorcount, DateTime errortime)
        {
            return dal.UpdateErrorCount(username, errorcount, errortime);
        }

        //获取管理员信息
        public AdminModel GetAdmin()
        {
            return dal.GetAdmin();
        }

        //根据管理员名获取管理员信息
        public AdminModel GetAdminByAdminName(string username)
        {
            return dal.GetAdminByAdminName(username);
        }

        //判断该管理员是否有密码错误三次之内,15分钟内不能登录
        public bool IsLocked(string username)
        {
            AdminModel model = dal.GetAdminByAdminName(username);
            if (model == null)
            {
                return false;
            }
            int errorCount = model.ErrorCount;
            DateTime lastTime = model.LastErrorDateTime;
            DateTime nowTime = DateTime.Now;
            TimeSpan ts = nowTime - lastTime;
            double t = ts.TotalMinutes;

            // Both conditions are needed: with 3 errors and the last at 10:00, the admin is locked
            // at 10:10 (10 minutes) but not at 10:16 (16 minutes).
            if (errorCount >= 3 && t <= 15)
            {
                return true;
            }

            return false;
        }

        //判断是否有该管理员
        public bool IsExists(string username)
        {
            AdminModel model = dal.GetAdminByAdminName(username);
            if (model != null)
            {
                return true;
            }
            return false; 
        }
    }
}
