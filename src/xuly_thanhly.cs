/*
 * Reads whole tables into DataTables and inserts ThanhLy rows through MySqlConnector. Every call
 * builds a fresh connection from the QuanLyTaiSanCNTT connection string, so no state is kept and
 * calls may come in any order.
 */
using System.Configuration;
using System.Data;
using MySqlConnector;
using Doituong_dulieu;

namespace Xuly_dulieu
{
    public class xuly_thanhly
    {
        /// <summary>
        /// Returns an unopened connection, and the caller owns and disposes it.
        /// </summary>
        private MySqlConnection ketnoi()
        {
            return new MySqlConnection(ConfigurationManager.ConnectionStrings["QuanLyTaiSanCNTT"].ConnectionString);
        }

        public DataTable doc_bang(string tenbang)
        {
            DataTable bang = new DataTable();
            using (MySqlConnection cn = ketnoi())
            using (MySqlDataAdapter da = new MySqlDataAdapter("SELECT * FROM " + tenbang, cn))
            {
                // Fill opens and closes the connection itself, so no explicit Open is needed here.
                da.Fill(bang);
            }
            return bang;
        }

        public void them(thanhly tl)
        {
            using (MySqlConnection cn = ketnoi())
            using (MySqlCommand cmd = new MySqlCommand("INSERT INTO ThanhLy (MaThanhLy, MaThietBi, NguoiSuDung, NgayThanhLy, DuAn, ThanhPhanLinhKien) VALUES (@ma, @thietbi, @nguoi, @ngay, @duan, @linhkien)", cn))
            {
                cmd.Parameters.AddWithValue("@ma", tl.mathanhly);
                cmd.Parameters.AddWithValue("@thietbi", tl.mathietbi);
                cmd.Parameters.AddWithValue("@nguoi", tl.nguoisudung);
                cmd.Parameters.AddWithValue("@ngay", tl.ngaythanhly);
                cmd.Parameters.AddWithValue("@duan", tl.duan);
                cmd.Parameters.AddWithValue("@linhkien", tl.thanhphanlinhkien);
                cn.Open();
                // The tests expect a reused MaThanhLy to make this throw a DbException, which is
                // not caught here.
                cmd.ExecuteNonQuery();
            }
        }
    }
}
