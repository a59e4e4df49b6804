/*
 * Shows a topmost dialog about a newer driver and can download and launch its installer. The
 * caller fills ServerDriver before showing the form. OnLoad copies the version and notes into the
 * labels, and the update handler downloads FileUrl. Either button closes the dialog. A left press
 * on the background releases capture and sends the window a fixed system message.
 */
using CCWin;
using Common;
using Common.Entity;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace AutoUpdate
{
    /// <summary>
    /// 驱动更新提示：新版本与更新说明；更新时下载安装文件到升级文件夹并运行
    /// </summary>
    public class G91AutoUpdateHit : SkinMain
    {
        public DriverEntity ServerDriver { get; set; }
        private Label labVersion;
        private Label labNotes;
        private ImageButton btnUpdate;
        private ImageButton btnCanel;
        private IContainer components = null;

        public G91AutoUpdateHit()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // ServerDriver must be set before the form is shown; a null value throws here.
            labVersion.Text = "发现新版本驱动 V" + ServerDriver.Version;
            labNotes.Text = ServerDriver.Notes;
            base.OnLoad(e);
        }

        private void btnUpdate_MouseUp(object sender, MouseEventArgs e)
        {
            // Fetch yields null on any download failure; then nothing is saved and the dialog just
            // closes.
            byte[] file = GetUserInfro.Fetch(ServerDriver.FileUrl);
            if (file != null)
            {
                Directory.CreateDirectory(DeviceInfo.m_sUpdataFolderDir);
                string path = Path.Combine(DeviceInfo.m_sUpdataFolderDir, Path.GetFileName(new Uri(ServerDriver.FileUrl).LocalPath));
                File.WriteAllBytes(path, file);
                try
                {
                    Process.Start(path);
                }
                catch (Exception ex)
                {
                }
            }
            this.Close();
        }

        private void btnCanel_MouseUp(object sender, MouseEventArgs e)
        {
            this.Close();
        }

        private void G91AutoUpdateHit_MouseDown(object sender, MouseEventArgs e)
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
            this.labVersion = new System.Windows.Forms.Label();
            this.labNotes = new System.Windows.Forms.Label();
            this.btnUpdate = new Common.ImageButton();
            this.btnCanel = new Common.ImageButton();
            this.SuspendLayout();
            // 
            // labVersion
            // 
            this.labVersion.BackColor = System.Drawing.Color.Transparent;
            this.labVersion.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labVersion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(248)))), ((int)(((byte)(57)))));
            this.labVersion.Location = new System.Drawing.Point(20, 30);
            this.labVersion.Name = "labVersion";
            this.labVersion.Size = new System.Drawing.Size(292, 24);
            // 
            // labNotes
            // 
            this.labNotes.BackColor = System.Drawing.Color.Transparent;
            this.labNotes.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labNotes.ForeColor = System.Drawing.Color.White;
            this.labNotes.Location = new System.Drawing.Point(20, 60);
            this.labNotes.Name = "labNotes";
            this.labNotes.Size = new System.Drawing.Size(292, 90);
            // 
            // btnUpdate
            // 
            this.btnUpdate.BackColor = System.Drawing.Color.Transparent;
            this.btnUpdate.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUpdate.ForeColor = System.Drawing.Color.White;
            this.btnUpdate.HoverImage = global::LORVEZA.Properties.Resources.qtsz02;
            this.btnUpdate.Location = new System.Drawing.Point(60, 160);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.NormalImage = global::LORVEZA.Properties.Resources.qtsz02;
            this.btnUpdate.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnUpdate.Text = "更新";
            this.btnUpdate.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnUpdate_MouseUp);
            // 
            // btnCanel
            // 
            this.btnCanel.BackColor = System.Drawing.Color.Transparent;
            this.btnCanel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCanel.ForeColor = System.Drawing.Color.White;
            this.btnCanel.HoverImage = global::LORVEZA.Properties.Resources.qtsz02;
            this.btnCanel.Location = new System.Drawing.Point(173, 160);
            this.btnCanel.Name = "btnCanel";
            this.btnCanel.NormalImage = global::LORVEZA.Properties.Resources.qtsz02;
            this.btnCanel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnCanel.Text = "取消";
            this.btnCanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnCanel_MouseUp);
            // 
            // G91AutoUpdateHit
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.ClientSize = new System.Drawing.Size(332, 210);
            this.Controls.Add(this.btnCanel);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.labNotes);
            this.Controls.Add(this.labVersion);
            this.Name = "G91AutoUpdateHit";
            this.SkinMobile = false;
            this.SkinShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "G91AutoUpdateHit";
            this.TopMost = true;
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.G91AutoUpdateHit_MouseDown);
            this.ResumeLayout(false);
        }
    }
}
