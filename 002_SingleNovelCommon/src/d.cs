using System;

namespace SingleNovel.common
{
    //页面数据:三个值在模板中为 $data.Item1、$data.Item2、$data.Item3
    public class d<T1, T2, T3> : Tuple<T1, T2, T3>
    {
        public d(T1 item1, T2 item2, T3 item3) : base(item1, item2, item3)
        {
        }
    }
}
