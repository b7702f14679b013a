/*
 * Windows Forms screen that records a disposal entry. On load it fills the combo box with
 * MaThietBi values from the ThietBi table and the grid with the ThanhLy table, both read through
 * xuly_thanhly. The Thêm button copies the input controls into a thanhly object and passes it to
 * xuly.them. The grid is reloaded only if no DbException is raised; otherwise the error text is
 * shown in a message box.
 */
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;
using Xuly_dulieu;
using Doituong_dulieu;

namespace QuanLyTaiSanCNTT
{
    public class frm_thanhly : Form
    {
            private GroupBox groupBox2;
            private Button btn_ketthuc;
            private Button btn_them;
            private Label label7;
            private RichTextBox richTextBox1;
            private Label label4;
            private Label label2;
            private ComboBox cbBoxMH;
            private DateTimePicker dtpngay;
            private DataGridView dgbmh;
            private RichTextBox rchtxtmathanhly;
            private Label label5;
            private Label label1;
            private TextBox textBox1;
            private TextBox textBox2;
            private Label label3;
            private TextBox textBox3;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox2 = new GroupBox();
            this.btn_ketthuc = new Button();
            this.btn_them = new Button();
            this.label7 = new Label();
            this.richTextBox1 = new RichTextBox();
            this.label4 = new Label();
            this.label2 = new Label();
            this.cbBoxMH = new ComboBox();
            this.dtpngay = new DateTimePicker();
            this.dgbmh = new DataGridView();
            this.rchtxtmathanhly = new RichTextBox();
            this.label5 = new Label();
            this.label1 = new Label();
            this.textBox1 = new TextBox();
            this.textBox2 = new TextBox();
            this.label3 = new Label();
            this.textBox3 = new TextBox();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgbmh)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btn_ketthuc);
            this.groupBox2.Controls.Add(this.btn_them);
            this.groupBox2.Location = new Point(41, 268);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(212, 47);
            this.groupBox2.TabIndex = 71;
            this.groupBox2.TabStop = false;
            // 
            // btn_ketthuc
            // 
            this.btn_ketthuc.Location = new Point(110, 17);
            this.btn_ketthuc.Name = "btn_ketthuc";
            this.btn_ketthuc.Size = new Size(79, 24);
            this.btn_ketthuc.TabIndex = 4;
            this.btn_ketthuc.Text = "Kết thúc";
            this.btn_ketthuc.UseVisualStyleBackColor = true;
            this.btn_ketthuc.Click += new System.EventHandler(this.btn_ketthuc_Click);
            // 
            // btn_them
            // 
            this.btn_them.Location = new Point(25, 17);
            this.btn_them.Name = "btn_them";
            this.btn_them.Size = new Size(79, 24);
            this.btn_them.TabIndex = 0;
            this.btn_them.Text = "Thêm";
            this.btn_them.UseVisualStyleBackColor = true;
            this.btn_them.Click += new System.EventHandler(this.btn_them_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(342, 80);
            this.label7.Name = "label7";
            this.label7.Size = new Size(37, 13);
            this.label7.TabIndex = 69;
            this.label7.Text = "Dự Án";
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new Point(140, 148);
            this.richTextBox1.Multiline = false;
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new Size(122, 26);
            this.richTextBox1.TabIndex = 72;
            this.richTextBox1.Text = "";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(29, 153);
            this.label4.Name = "label4";
            this.label4.Size = new Size(76, 13);
            this.label4.TabIndex = 68;
            this.label4.Text = "Người sử dụng";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(28, 117);
            this.label2.Name = "label2";
            this.label2.Size = new Size(61, 13);
            this.label2.TabIndex = 66;
            this.label2.Text = "Mã Thiết Bị";
            // 
            // cbBoxMH
            // 
            this.cbBoxMH.FormattingEnabled = true;
            this.cbBoxMH.Location = new Point(142, 114);
            this.cbBoxMH.Name = "cbBoxMH";
            this.cbBoxMH.Size = new Size(121, 21);
            this.cbBoxMH.TabIndex = 60;
            // 
            // dtpngay
            // 
            this.dtpngay.Format = DateTimePickerFormat.Short;
            this.dtpngay.Location = new Point(140, 192);
            this.dtpngay.Name = "dtpngay";
            this.dtpngay.Size = new Size(163, 20);
            this.dtpngay.TabIndex = 63;
            // 
            // dgbmh
            // 
            this.dgbmh.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgbmh.Location = new Point(23, 366);
            this.dgbmh.Name = "dgbmh";
            this.dgbmh.Size = new Size(569, 176);
            this.dgbmh.TabIndex = 65;
            // 
            // rchtxtmathanhly
            // 
            this.rchtxtmathanhly.Location = new Point(142, 77);
            this.rchtxtmathanhly.Multiline = false;
            this.rchtxtmathanhly.Name = "rchtxtmathanhly";
            this.rchtxtmathanhly.Size = new Size(122, 26);
            this.rchtxtmathanhly.TabIndex = 58;
            this.rchtxtmathanhly.Text = "";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(29, 198);
            this.label5.Name = "label5";
            this.label5.Size = new Size(80, 13);
            this.label5.TabIndex = 64;
            this.label5.Text = "Ngày Thanh Lý";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(29, 79);
            this.label1.Name = "label1";
            this.label1.Size = new Size(62, 13);
            this.label1.TabIndex = 61;
            this.label1.Text = "Mã thanh lý";
            // 
            // textBox1
            // 
            this.textBox1.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.ForeColor = SystemColors.ActiveCaption;
            this.textBox1.Location = new Point(23, 21);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(610, 31);
            this.textBox1.TabIndex = 59;
            this.textBox1.Text = "Thanh Lý";
            this.textBox1.TextAlign = HorizontalAlignment.Center;
            // 
            // textBox2
            // 
            this.textBox2.Location = new Point(411, 67);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Size(197, 63);
            this.textBox2.TabIndex = 73;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(282, 151);
            this.label3.Name = "label3";
            this.label3.Size = new Size(113, 13);
            this.label3.TabIndex = 74;
            this.label3.Text = "Thành Phần Linh Kiện";
            // 
            // textBox3
            // 
            this.textBox3.Location = new Point(411, 153);
            this.textBox3.Multiline = true;
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new Size(197, 63);
            this.textBox3.TabIndex = 75;
            // 
            // frm_thanhly
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(657, 563);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbBoxMH);
            this.Controls.Add(this.dtpngay);
            this.Controls.Add(this.dgbmh);
            this.Controls.Add(this.rchtxtmathanhly);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Name = "frm_thanhly";
            this.Text = "Người sử dụng";
            this.Load += new System.EventHandler(this.frm_thanhly_Load);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgbmh)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public frm_thanhly()
        {
            InitializeComponent();
        }

        private xuly_thanhly xuly = new xuly_thanhly();

        private void frm_thanhly_Load(object sender, System.EventArgs e)
        {
            // DisplayMember is set before DataSource so the bound rows show their MaThietBi
            // column.
            cbBoxMH.DisplayMember = "MaThietBi";
            cbBoxMH.DataSource = xuly.doc_bang("ThietBi");
            dgbmh.DataSource = xuly.doc_bang("ThanhLy");
        }

        private void btn_them_Click(object sender, System.EventArgs e)
        {
            thanhly tl = new thanhly();
            tl.mathanhly = rchtxtmathanhly.Text;
            // Text gives the shown MaThietBi, or any typed value, because the combo box allows
            // free input.
            tl.mathietbi = cbBoxMH.Text;
            tl.nguoisudung = richTextBox1.Text;
            // Date drops the time of day, so only the picked day is passed on.
            tl.ngaythanhly = dtpngay.Value.Date;
            tl.duan = textBox2.Text;
            tl.thanhphanlinhkien = textBox3.Text;
            try
            {
                xuly.them(tl);
            }
            catch (System.Data.Common.DbException ex)
            {
                MessageBox.Show(ex.Message);
                // Returning here leaves the grid unchanged after a failed insert.
                return;
            }
            dgbmh.DataSource = xuly.doc_bang("ThanhLy");
        }

        private void btn_ketthuc_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
    }
}
