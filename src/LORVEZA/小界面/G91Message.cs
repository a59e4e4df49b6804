/*
 * A skinned message box that shows the given text with an OK button and a close icon. The type
 * argument is accepted by the constructor. Pressing the left button on the form or the text label
 * drags the window.
 */
using CCWin;
using Common;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LORVEZA.小界面
{
    /// <summary>
    /// 提示框：提示文字与一个确认按钮（各处都以 type 1 调用）
    /// </summary>
    public class G91Message : SkinMain
    {
        private Label labText;
        private ImageButton btnOk;
        private PictureBoxEx btnClose;
        private IContainer components = null;

        public G91Message(string text, int type)
        {
            InitializeComponent();
            labText.Text = text;
        }

        private void G91Message_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                CommonClass.ReleaseCapture();
                CommonClass.SendMessage(base.Handle, 0X0112, 0xF011, 0);
            }
        }

        /// <summary>
        /// Setting DialogResult closes the dialog when it is shown with ShowDialog. If it is shown
        /// modelessly, the window stays open.
        /// </summary>
        private void btnClose_MouseUp(object sender, MouseEventArgs e)
        {
            DialogResult = DialogResult.Cancel;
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
        /// labText also uses the drag handler, because the label covers most of the form and would
        /// otherwise swallow the press.
        /// </summary>
        private void InitializeComponent()
        {
            this.labText = new System.Windows.Forms.Label();
            this.btnOk = new Common.ImageButton();
            this.btnClose = new Common.PictureBoxEx();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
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
            this.labText.TabIndex = 0;
            this.labText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labText.MouseDown += new System.Windows.Forms.MouseEventHandler(this.G91Message_MouseDown);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.HoverImage = global::LORVEZA.Properties.Resources.qtsz02;
            this.btnOk.IsSmall = true;
            this.btnOk.Location = new System.Drawing.Point(116, 115);
            this.btnOk.Name = "btnOk";
            this.btnOk.NormalImage = global::LORVEZA.Properties.Resources.qtsz02;
            this.btnOk.Size = new System.Drawing.Size(99, 32);
            this.btnOk.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnOk.TabIndex = 1;
            this.btnOk.TabStop = false;
            this.btnOk.Text = "确认";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.HoverImage = global::LORVEZA.Properties.Resources.bu05;
            this.btnClose.Image = global::LORVEZA.Properties.Resources.bu05_1;
            this.btnClose.Location = new System.Drawing.Point(301, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.NormalImage = global::LORVEZA.Properties.Resources.bu05_1;
            this.btnClose.Size = new System.Drawing.Size(22, 23);
            this.btnClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnClose.TabIndex = 2;
            this.btnClose.TabStop = false;
            this.btnClose.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnClose_MouseUp);
            // 
            // G91Message
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.ClientSize = new System.Drawing.Size(332, 165);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.labText);
            this.Name = "G91Message";
            this.SkinMobile = false;
            this.SkinShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "G91Message";
            this.TopMost = true;
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.G91Message_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
