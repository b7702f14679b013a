/*
 * Starts the Windows Forms message loop with frm_thanhly as the main form.
 */
using System;
using System.Windows.Forms;

namespace QuanLyTaiSanCNTT
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new frm_thanhly());
        }
    }
}
