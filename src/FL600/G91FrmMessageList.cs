/*
 * Form that lists news titles and opens the selected item on double-click. The constructor loads
 * the stored list, reverses it and fills the list box with the titles, so each list box index
 * matches a list index. The window closes when the close button gets a mouse-up.
 */
using AutoUpdateServer;
using CCWin;
using Common;
using Common.Entity;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace FL600
{
    /// <summary>
    /// 新闻列表：本地保存的新闻，最新的在前；双击打开
    /// </summary>
    public class G91FrmMessageList : SkinMain
    {
        private List<TaskEntity> news;
        private Label labTitle;
        private ListBox lstNews;
        private PictureBoxEx btnClose;
        private IContainer components = null;

        public G91FrmMessageList()
        {
            InitializeComponent();
            news = Up.StoredNews();
            // Reversed in place before the titles are added, so list box position i still maps to
            // news[i].
            news.Reverse();
            lstNews.Items.AddRange(news.Select(n => (object)n.Title).ToArray());
        }

        private void lstNews_DoubleClick(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, so a double-click on empty space does
            // nothing.
            if (lstNews.SelectedIndex >= 0)
                G91TaskForm.ShowTask(news[lstNews.SelectedIndex]);
        }

        private void btnClose_MouseUp(object sender, MouseEventArgs e)
        {
            this.Close();
        }

        private void G91FrmMessageList_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                CommonClass.ReleaseCapture();
                CommonClass.SendMessage(base.Handle, 0X0112, 0xF011, 0);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labTitle = new System.Windows.Forms.Label();
            this.lstNews = new System.Windows.Forms.ListBox();
            this.btnClose = new Common.PictureBoxEx();
            this.SuspendLayout();
            // 
            // labTitle
            // 
            this.labTitle.AutoSize = true;
            this.labTitle.BackColor = System.Drawing.Color.Transparent;
            this.labTitle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(248)))), ((int)(((byte)(57)))));
            this.labTitle.Location = new System.Drawing.Point(20, 20);
            this.labTitle.Name = "labTitle";
            this.labTitle.Text = "新闻";
            // 
            // lstNews
            // 
            this.lstNews.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.lstNews.ForeColor = System.Drawing.Color.White;
            this.lstNews.Location = new System.Drawing.Point(20, 45);
            this.lstNews.Name = "lstNews";
            this.lstNews.Size = new System.Drawing.Size(292, 200);
            this.lstNews.DoubleClick += new System.EventHandler(this.lstNews_DoubleClick);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.HoverImage = global::LORVEZA.Properties.Resources.bu05;
            this.btnClose.Location = new System.Drawing.Point(301, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.NormalImage = global::LORVEZA.Properties.Resources.bu05_1;
            this.btnClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnClose.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnClose_MouseUp);
            // 
            // G91FrmMessageList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.ClientSize = new System.Drawing.Size(332, 265);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lstNews);
            this.Controls.Add(this.labTitle);
            this.Name = "G91FrmMessageList";
            this.SkinMobile = false;
            this.SkinShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "G91FrmMessageList";
            this.TopMost = true;
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.G91FrmMessageList_MouseDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
