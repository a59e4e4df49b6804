/*
 * Small top-most form that shows one news item's title and text, with a static entry point that
 * picks this form or the picture variant by task type. The caller sets taskEntity before Show, and
 * OnLoad copies its fields into the labels. The labels are protected so the picture subclass can
 * reuse and hide them.
 */
using CCWin;
using Common;
using Common.Entity;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace FL600
{
    /// <summary>
    /// 文字新闻：标题与内容
    /// </summary>
    public class G91TaskForm : SkinMain
    {
        public TaskEntity taskEntity { get; set; }
        protected Label labTitle;
        protected Label labText;
        private PictureBoxEx btnClose;
        private IContainer components = null;

        public G91TaskForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 按任务类型打开新闻窗口："1" 文字，其余图片
        /// </summary>
        public static void ShowTask(TaskEntity task)
        {
            // Exact string match: "1" opens the text form, and any other value, null included,
            // opens the picture form; both are shown non-modally.
            if (task.TaskType == "1")
                new G91TaskForm() { taskEntity = task }.Show();
            else
                new G91TaskFormPic() { taskEntity = task }.Show();
        }

        protected override void OnLoad(EventArgs e)
        {
            // taskEntity must be set before the form loads, because a null value throws here.
            labTitle.Text = taskEntity.Title;
            labText.Text = taskEntity.Text;
            base.OnLoad(e);
        }

        private void btnClose_MouseUp(object sender, MouseEventArgs e)
        {
            this.Close();
        }

        private void G91TaskForm_MouseDown(object sender, MouseEventArgs e)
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
        /// Places the form 350 px left of and 250 px above the bottom-right corner of the primary
        /// screen's working area.
        /// </summary>
        private void InitializeComponent()
        {
            this.labTitle = new System.Windows.Forms.Label();
            this.labText = new System.Windows.Forms.Label();
            this.btnClose = new Common.PictureBoxEx();
            this.SuspendLayout();
            // 
            // labTitle
            // 
            this.labTitle.BackColor = System.Drawing.Color.Transparent;
            this.labTitle.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(248)))), ((int)(((byte)(57)))));
            this.labTitle.Location = new System.Drawing.Point(20, 30);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new System.Drawing.Size(300, 24);
            // 
            // labText
            // 
            this.labText.BackColor = System.Drawing.Color.Transparent;
            this.labText.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labText.ForeColor = System.Drawing.Color.White;
            this.labText.Location = new System.Drawing.Point(20, 60);
            this.labText.Name = "labText";
            this.labText.Size = new System.Drawing.Size(300, 160);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.HoverImage = global::LORVEZA.Properties.Resources.bu05;
            this.btnClose.Location = new System.Drawing.Point(311, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.NormalImage = global::LORVEZA.Properties.Resources.bu05_1;
            this.btnClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnClose.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnClose_MouseUp);
            // 
            // G91TaskForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.ClientSize = new System.Drawing.Size(340, 240);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.labText);
            this.Controls.Add(this.labTitle);
            this.Name = "G91TaskForm";
            this.SkinMobile = false;
            this.SkinShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Location = new System.Drawing.Point(System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Right - 350, System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Bottom - 250);
            this.Text = "G91TaskForm";
            this.TopMost = true;
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.G91TaskForm_MouseDown);
            this.ResumeLayout(false);
        }
    }
}
