/*
 * Edits the report rate as a modal skinned dialog. The combo box index equals
 * AdvencedSetting.ReportRate. On confirm the chosen index is saved into the shared settings
 * object, then WriteReportRate sends it to the device. Subclasses override WriteReportRate to
 * change only the write step.
 */
using CCWin;
using Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace LORVEZA.Mouse
{
    /// <summary>
    /// 报告率设置：代码 0–3 即 1000、500、250、125 Hz；确认时保存并如“应用”那样写入全部设置（15 02）
    /// </summary>
    public class G91Report : SkinMain
    {
        /// <summary>
        /// This is the caller's settings object, not a copy, so a confirm changes it for the caller
        /// as well.
        /// </summary>
        public AdvencedSetting MyAdvenced;                                                  //当前设置
        public List<NewMouseEntity> MyMouseEntitysList;                                     //各按键
        private Label labReport;
        private MyComoBoxEx myComReport;
        private ImageButton btnCanel;
        private ImageButton btnOk;
        private PictureBoxEx btnClose;
        private IContainer components = null;

        public G91Report(AdvencedSetting MyAdvenced, List<NewMouseEntity> MyMouseEntitysList)
        {
            InitializeComponent();
            this.MyAdvenced = MyAdvenced;
            this.MyMouseEntitysList = MyMouseEntitysList;
            myComReport.Items.AddRange(new string[] { "1000Hz", "500Hz", "250Hz", "125Hz" });
            // ReportRate must be -1 or a valid item index (0–3 here). Otherwise WinForms throws
            // ArgumentOutOfRangeException and the dialog is never built.
            myComReport.SelectedIndex = MyAdvenced.ReportRate;
        }

        private void btnOk_MouseUp(object sender, MouseEventArgs e)
        {
            // The value is stored before the write because WriteReportRate reads MyAdvenced. The
            // handler does not check which mouse button was released.
            MyAdvenced.ReportRate = myComReport.SelectedIndex;
            WriteReportRate();
            this.Close();
        }

        /// <summary>
        /// 新固件一次写入全部设置（15 02）
        /// </summary>
        protected virtual void WriteReportRate()
        {
            DeviceInfo._findHidBll._myHid.SendSettings(MyAdvenced, MyMouseEntitysList);
        }

        /// <summary>
        /// Closes without touching MyAdvenced, so the previous rate stays.
        /// </summary>
        private void btnCanel_MouseUp(object sender, MouseEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// A left-button press releases mouse capture and sends WM_SYSCOMMAND (0x0112). That lets
        /// the borderless form be dragged by its body.
        /// </summary>
        private void G91Report_MouseDown(object sender, MouseEventArgs e)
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

        /// <summary>
        /// btnClose is also wired to btnCanel_MouseUp, so the close icon behaves exactly like
        /// Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.labReport = new System.Windows.Forms.Label();
            this.myComReport = new Common.MyComoBoxEx();
            this.btnCanel = new Common.ImageButton();
            this.btnOk = new Common.ImageButton();
            this.btnClose = new Common.PictureBoxEx();
            ((System.ComponentModel.ISupportInitialize)(this.btnCanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.SuspendLayout();
            // 
            // labReport
            // 
            this.labReport.AutoSize = true;
            this.labReport.BackColor = System.Drawing.Color.Transparent;
            this.labReport.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labReport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(248)))), ((int)(((byte)(57)))));
            this.labReport.Location = new System.Drawing.Point(67, 45);
            this.labReport.Name = "labReport";
            this.labReport.Text = "报告率";
            // 
            // myComReport
            // 
            this.myComReport.BackColor = System.Drawing.Color.Transparent;
            this.myComReport.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.myComReport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.myComReport.ForeColor = System.Drawing.Color.White;
            this.myComReport.Location = new System.Drawing.Point(88, 65);
            this.myComReport.Name = "myComReport";
            this.myComReport.Size = new System.Drawing.Size(179, 22);
            this.myComReport.TabIndex = 0;
            // 
            // btnCanel
            // 
            this.btnCanel.BackColor = System.Drawing.Color.Transparent;
            this.btnCanel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCanel.ForeColor = System.Drawing.Color.White;
            this.btnCanel.HoverImage = global::LORVEZA.Properties.Resources.qtsz02;
            this.btnCanel.Location = new System.Drawing.Point(60, 120);
            this.btnCanel.Name = "btnCanel";
            this.btnCanel.NormalImage = global::LORVEZA.Properties.Resources.qtsz02;
            this.btnCanel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnCanel.Text = "取消";
            this.btnCanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnCanel_MouseUp);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.HoverImage = global::LORVEZA.Properties.Resources.qtsz02;
            this.btnOk.Location = new System.Drawing.Point(173, 120);
            this.btnOk.Name = "btnOk";
            this.btnOk.NormalImage = global::LORVEZA.Properties.Resources.qtsz02;
            this.btnOk.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnOk.Text = "确认";
            this.btnOk.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnOk_MouseUp);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.HoverImage = global::LORVEZA.Properties.Resources.bu05;
            this.btnClose.Location = new System.Drawing.Point(301, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.NormalImage = global::LORVEZA.Properties.Resources.bu05_1;
            this.btnClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnClose.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnCanel_MouseUp);
            // 
            // G91Report
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(332, 170);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCanel);
            this.Controls.Add(this.myComReport);
            this.Controls.Add(this.labReport);
            this.Name = "G91Report";
            this.SkinBack = global::LORVEZA.Properties.Resources.NewFuction;
            this.SkinMobile = false;
            this.SkinShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "G91Report";
            this.TopMost = true;
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.G91Report_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.btnCanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
