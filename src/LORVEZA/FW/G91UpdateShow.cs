/*
 * Shows a fixed warning that the mouse firmware is too old and offers two ways out. 升级 opens the
 * firmware-update window modally, then closes this prompt only if the device afterwards reports
 * version Two; otherwise the prompt stays open for another try. 关闭 raises CloaseAutoFW to any
 * subscriber before closing. Dragging the form body with the left button moves the window.
 */
using CCWin;
using Common;
using Common.HID;
using System.ComponentModel;
using System.Windows.Forms;

namespace LORVEZA.FW
{
    /// <summary>
    /// 老固件提示：升级打开固件升级窗口，升到新固件后关闭；关闭则发出 CloaseAutoFW（主界面随之退出）
    /// </summary>
    public class G91UpdateShow : SkinMain
    {
        public delegate void MyUpdateShow();
        /// <summary>
        /// Raised only by the close button, never after a successful update; the null check lets
        /// the prompt close even when nothing has subscribed.
        /// </summary>
        public event MyUpdateShow CloaseAutoFW;
        private Label labText;
        private Common.ImageButton btnUpdate;
        private Common.ImageButton btnCanel;
        private IContainer components = null;

        public G91UpdateShow()
        {
            InitializeComponent();
        }

        private void btnUpdate_MouseUp(object sender, MouseEventArgs e)
        {
            new G91UpdateFW().ShowDialog();
            if (DeviceInfo._findHidBll._myHid.MyCurrentVer == HIDCommonClass.CurrentVer.Two)
                this.Close();
        }

        private void btnCanel_MouseUp(object sender, MouseEventArgs e)
        {
            if (CloaseAutoFW != null)
                CloaseAutoFW();
            this.Close();
        }

        private void G91UpdateShow_MouseDown(object sender, MouseEventArgs e)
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
            this.labText = new System.Windows.Forms.Label();
            this.btnUpdate = new Common.ImageButton();
            this.btnCanel = new Common.ImageButton();
            this.SuspendLayout();
            // 
            // labText
            // 
            this.labText.BackColor = System.Drawing.Color.Transparent;
            this.labText.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labText.ForeColor = System.Drawing.Color.White;
            this.labText.Location = new System.Drawing.Point(20, 40);
            this.labText.Name = "labText";
            this.labText.Size = new System.Drawing.Size(292, 60);
            this.labText.Text = "鼠标固件版本过旧，请升级固件后使用！";
            this.labText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnUpdate
            // 
            this.btnUpdate.BackColor = System.Drawing.Color.Transparent;
            this.btnUpdate.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUpdate.ForeColor = System.Drawing.Color.White;
            this.btnUpdate.HoverImage = global::LORVEZA.Properties.Resources.qtsz02;
            this.btnUpdate.Location = new System.Drawing.Point(60, 115);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.NormalImage = global::LORVEZA.Properties.Resources.qtsz02;
            this.btnUpdate.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnUpdate.Text = "升级";
            this.btnUpdate.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnUpdate_MouseUp);
            // 
            // btnCanel
            // 
            this.btnCanel.BackColor = System.Drawing.Color.Transparent;
            this.btnCanel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCanel.ForeColor = System.Drawing.Color.White;
            this.btnCanel.HoverImage = global::LORVEZA.Properties.Resources.qtsz02;
            this.btnCanel.Location = new System.Drawing.Point(173, 115);
            this.btnCanel.Name = "btnCanel";
            this.btnCanel.NormalImage = global::LORVEZA.Properties.Resources.qtsz02;
            this.btnCanel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnCanel.Text = "关闭";
            this.btnCanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnCanel_MouseUp);
            // 
            // G91UpdateShow
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.ClientSize = new System.Drawing.Size(332, 165);
            this.Controls.Add(this.btnCanel);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.labText);
            this.Name = "G91UpdateShow";
            this.SkinMobile = false;
            this.SkinShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "G91UpdateShow";
            this.TopMost = true;
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.G91UpdateShow_MouseDown);
            this.ResumeLayout(false);
        }
    }
}
