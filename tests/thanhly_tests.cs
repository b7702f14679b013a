/*
 * Runs the disposal screen and data layer against the database in the QuanLyTaiSanCNTT connection
 * string. It checks loading, adding through the form, rejection of a reused code, and closing.
 * Codes come from clock ticks, and no rows are deleted afterwards.
 */
using System;
using System.Configuration;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;
using MySqlConnector;
using Doituong_dulieu;
using Xuly_dulieu;
using QuanLyTaiSanCNTT;
using Xunit;

public class thanhly_tests
{
    static object dem(string sql, string ma = null)
    {
        using (MySqlConnection cn = new MySqlConnection(ConfigurationManager.ConnectionStrings["QuanLyTaiSanCNTT"].ConnectionString))
        using (MySqlCommand cmd = new MySqlCommand(sql, cn))
        {
            cmd.Parameters.AddWithValue("@ma", ma);
            cn.Open();
            return cmd.ExecuteScalar();
        }
    }

    /// <summary>
    /// Searches nested controls too, and throws when no control has that name.
    /// </summary>
    static T tim<T>(Form f, string ten) where T : Control
    {
        return (T)f.Controls.Find(ten, true)[0];
    }

    static string ma_moi()
    {
        return "T" + DateTime.Now.Ticks;
    }

    /// <summary>
    /// Skips the grid's blank new-row placeholder, so the count matches the table's row count.
    /// </summary>
    static string[] o_luoi(DataGridView luoi, string cot)
    {
        return luoi.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => Convert.ToString(r.Cells[cot].Value)).ToArray();
    }

    [Fact]
    public void man_hinh_mo_ra_liet_ke_thiet_bi_va_thanh_ly()
    {
        using (frm_thanhly f = new frm_thanhly())
        {
            f.Show();
            ComboBox cb = tim<ComboBox>(f, "cbBoxMH");
            string[] ma = cb.Items.Cast<object>().Select(cb.GetItemText).ToArray();
            // The four codes must all be among the items, and extra items are allowed.
            Assert.Subset(ma.ToHashSet(), new[] { "TB001", "TB002", "TB003", "TB004" }.ToHashSet());
            Assert.Equal(Convert.ToInt32(dem("SELECT COUNT(*) FROM ThanhLy")), o_luoi(tim<DataGridView>(f, "dgbmh"), "MaThanhLy").Length);
        }
    }

    [Fact]
    public void them_ghi_thanh_ly_va_luoi_hien_thi()
    {
        string ma = ma_moi();
        using (frm_thanhly f = new frm_thanhly())
        {
            f.Show();
            tim<RichTextBox>(f, "rchtxtmathanhly").Text = ma;
            tim<ComboBox>(f, "cbBoxMH").Text = "TB003";
            tim<RichTextBox>(f, "richTextBox1").Text = "Nguyễn Văn A";
            tim<DateTimePicker>(f, "dtpngay").Value = new DateTime(2026, 3, 15);
            tim<TextBox>(f, "textBox2").Text = "Dự án A";
            tim<TextBox>(f, "textBox3").Text = "RAM, ổ cứng";
            tim<Button>(f, "btn_them").PerformClick();
            // CONCAT_WS joins the five stored columns with '|', so one string comparison checks
            // them all, including the date shown as 2026-03-15.
            Assert.Equal("TB003|Nguyễn Văn A|2026-03-15|Dự án A|RAM, ổ cứng",
                dem("SELECT CONCAT_WS('|', MaThietBi, NguoiSuDung, NgayThanhLy, DuAn, ThanhPhanLinhKien) FROM ThanhLy WHERE MaThanhLy = @ma", ma));
            Assert.Contains(ma, o_luoi(tim<DataGridView>(f, "dgbmh"), "MaThanhLy"));
        }
    }

    [Fact]
    public void ma_thanh_ly_da_dung_bi_tu_choi()
    {
        thanhly tl = new thanhly { mathanhly = ma_moi(), mathietbi = "TB001", ngaythanhly = DateTime.Today };
        xuly_thanhly xuly = new xuly_thanhly();
        xuly.them(tl);
        // The same object repeats its code, and the count then shows the failed insert added no
        // row.
        Assert.ThrowsAny<DbException>(() => xuly.them(tl));
        Assert.Equal(1L, dem("SELECT COUNT(*) FROM ThanhLy WHERE MaThanhLy = @ma", tl.mathanhly));
    }

    [Fact]
    public void ket_thuc_dong_man_hinh()
    {
        // There is no using block here, because the test expects the button to dispose the form.
        frm_thanhly f = new frm_thanhly();
        f.Show();
        tim<Button>(f, "btn_ketthuc").PerformClick();
        Assert.True(f.IsDisposed);
    }
}
