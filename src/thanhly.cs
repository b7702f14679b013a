/*
 * Holds one ThanhLy row's values, which xuly_thanhly.them binds one by one to its INSERT
 * parameters.
 */
using System;

namespace Doituong_dulieu
{
    public class thanhly
    {
        public string mathanhly { get; set; }
        public string mathietbi { get; set; }
        public string nguoisudung { get; set; }
        public DateTime ngaythanhly { get; set; }
        public string duan { get; set; }
        public string thanhphanlinhkien { get; set; }
    }
}
