/*
 * Edits three lighting levels (zone A, zone B and the logo), each held as a combo index from 0 to
 * 3 that is also the byte sent to the mouse. The constructor loads the current values from the
 * passed AdvencedSetting. 确认 stores the choices back into it, sends one 0D 01 report and closes;
 * 取消 and the close button only close.
 */
using CCWin;
using Common;
using System.ComponentModel;
using System.Windows.Forms;

namespace LORVEZA.Mouse
{
    /// <summary>
    /// 灯光设置：A区、B区与标志灯各 0（关）到 3 级；确认时保存并写入鼠标（0D 01），取消不作改动
    /// </summary>
    public class G91LightSetting : SkinMain
    {
        public AdvencedSetting MyAdvenced;                                                  //当前设置
        private Label labZoneA;
        private Label labZoneB;
        private Label labLogo;
        private MyComoBoxEx myComZoneA;
        private MyComoBoxEx myComZoneB;
        private MyComoBoxEx myComLogo;
        private ImageButton btnCanel;
        private ImageButton btnOk;
        private PictureBoxEx btnClose;
        private IContainer components = null;

        public G91LightSetting(AdvencedSetting MyAdvenced)
        {
            InitializeComponent();
            this.MyAdvenced = MyAdvenced;
            string[] levels = { "关闭", "1级", "2级", "3级" };
            foreach (MyComoBoxEx combo in new[] { myComZoneA, myComZoneB, myComLogo })
                combo.Items.AddRange(levels);
            // Each stored level must be 0 to 3 because each list holds four entries; any other
            // value makes the combo throw when it is assigned as SelectedIndex.
            myComZoneA.SelectedIndex = MyAdvenced.LightLEDZA;
            myComZoneB.SelectedIndex = MyAdvenced.LightLEDZB;
            myComLogo.SelectedIndex = MyAdvenced.LightLogo;
        }

        private void btnOk_MouseUp(object sender, MouseEventArgs e)
        {
            MyAdvenced.LightLEDZA = myComZoneA.SelectedIndex;
            MyAdvenced.LightLEDZB = myComZoneB.SelectedIndex;
            MyAdvenced.LightLogo = myComLogo.SelectedIndex;
            // 65-byte buffer with index 0 left zero and the command starting at index 1; e.g. A at
            // 2级, B off and logo at 3级 give bytes 0D 01 02 00 03.
            byte[] writedata = new byte[65];
            writedata[1] = 0x0D;
            writedata[2] = 0x01;
            writedata[3] = (byte)MyAdvenced.LightLEDZA;
            writedata[4] = (byte)MyAdvenced.LightLEDZB;
            writedata[5] = (byte)MyAdvenced.LightLogo;
            DeviceInfo._findHidBll._myHid.SendToDevice64(writedata);//灯光强度
            this.Close();
        }

        private void btnCanel_MouseUp(object sender, MouseEventArgs e)
        {
            this.Close();
        }

        private void G91LightSetting_MouseDown(object sender, MouseEventArgs e)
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
            this.labZoneA = new System.Windows.Forms.Label();
            this.labZoneB = new System.Windows.Forms.Label();
            this.labLogo = new System.Windows.Forms.Label();
            this.myComZoneA = new Common.MyComoBoxEx();
            this.myComZoneB = new Common.MyComoBoxEx();
            this.myComLogo = new Common.MyComoBoxEx();
            this.btnCanel = new Common.ImageButton();
            this.btnOk = new Common.ImageButton();
            this.btnClose = new Common.PictureBoxEx();
            ((System.ComponentModel.ISupportInitialize)(this.btnCanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.SuspendLayout();
            // 
            // labZoneA
            // 
            this.labZoneA.AutoSize = true;
            this.labZoneA.BackColor = System.Drawing.Color.Transparent;
            this.labZoneA.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labZoneA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(248)))), ((int)(((byte)(57)))));
            this.labZoneA.Location = new System.Drawing.Point(67, 45);
            this.labZoneA.Name = "labZoneA";
            this.labZoneA.Size = new System.Drawing.Size(56, 17);
            this.labZoneA.Text = "A区灯光";
            // 
            // labZoneB
            // 
            this.labZoneB.AutoSize = true;
            this.labZoneB.BackColor = System.Drawing.Color.Transparent;
            this.labZoneB.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labZoneB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(248)))), ((int)(((byte)(57)))));
            this.labZoneB.Location = new System.Drawing.Point(67, 104);
            this.labZoneB.Name = "labZoneB";
            this.labZoneB.Size = new System.Drawing.Size(56, 17);
            this.labZoneB.Text = "B区灯光";
            // 
            // labLogo
            // 
            this.labLogo.AutoSize = true;
            this.labLogo.BackColor = System.Drawing.Color.Transparent;
            this.labLogo.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labLogo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(248)))), ((int)(((byte)(57)))));
            this.labLogo.Location = new System.Drawing.Point(67, 163);
            this.labLogo.Name = "labLogo";
            this.labLogo.Size = new System.Drawing.Size(56, 17);
            this.labLogo.Text = "标志灯光";
            // 
            // myComZoneA
            // 
            this.myComZoneA.BackColor = System.Drawing.Color.Transparent;
            this.myComZoneA.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.myComZoneA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.myComZoneA.ForeColor = System.Drawing.Color.White;
            this.myComZoneA.Location = new System.Drawing.Point(88, 65);
            this.myComZoneA.Name = "myComZoneA";
            this.myComZoneA.Size = new System.Drawing.Size(179, 22);
            this.myComZoneA.TabIndex = 0;
            // 
            // myComZoneB
            // 
            this.myComZoneB.BackColor = System.Drawing.Color.Transparent;
            this.myComZoneB.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.myComZoneB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.myComZoneB.ForeColor = System.Drawing.Color.White;
            this.myComZoneB.Location = new System.Drawing.Point(88, 124);
            this.myComZoneB.Name = "myComZoneB";
            this.myComZoneB.Size = new System.Drawing.Size(179, 22);
            this.myComZoneB.TabIndex = 1;
            // 
            // myComLogo
            // 
            this.myComLogo.BackColor = System.Drawing.Color.Transparent;
            this.myComLogo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.myComLogo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.myComLogo.ForeColor = System.Drawing.Color.White;
            this.myComLogo.Location = new System.Drawing.Point(88, 183);
            this.myComLogo.Name = "myComLogo";
            this.myComLogo.Size = new System.Drawing.Size(179, 22);
            this.myComLogo.TabIndex = 2;
            // 
            // btnCanel
            // 
            this.btnCanel.BackColor = System.Drawing.Color.Transparent;
            this.btnCanel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCanel.ForeColor = System.Drawing.Color.White;
            this.btnCanel.HoverImage = global::LORVEZA.Properties.Resources.qtsz02;
            this.btnCanel.IsSmall = true;
            this.btnCanel.Location = new System.Drawing.Point(60, 230);
            this.btnCanel.Name = "btnCanel";
            this.btnCanel.NormalImage = global::LORVEZA.Properties.Resources.qtsz02;
            this.btnCanel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnCanel.TabStop = false;
            this.btnCanel.Text = "取消";
            this.btnCanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnCanel_MouseUp);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.HoverImage = global::LORVEZA.Properties.Resources.qtsz02;
            this.btnOk.IsSmall = true;
            this.btnOk.Location = new System.Drawing.Point(173, 230);
            this.btnOk.Name = "btnOk";
            this.btnOk.NormalImage = global::LORVEZA.Properties.Resources.qtsz02;
            this.btnOk.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnOk.TabStop = false;
            this.btnOk.Text = "确认";
            this.btnOk.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnOk_MouseUp);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.HoverImage = global::LORVEZA.Properties.Resources.bu05;
            this.btnClose.Image = global::LORVEZA.Properties.Resources.bu05_1;
            this.btnClose.Location = new System.Drawing.Point(301, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.NormalImage = global::LORVEZA.Properties.Resources.bu05_1;
            this.btnClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnClose.TabStop = false;
            this.btnClose.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnCanel_MouseUp);
            // 
            // G91LightSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::LORVEZA.Properties.Resources.NewFuction;
            this.ClientSize = new System.Drawing.Size(332, 280);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCanel);
            this.Controls.Add(this.myComLogo);
            this.Controls.Add(this.myComZoneB);
            this.Controls.Add(this.myComZoneA);
            this.Controls.Add(this.labLogo);
            this.Controls.Add(this.labZoneB);
            this.Controls.Add(this.labZoneA);
            this.Name = "G91LightSetting";
            this.SkinBack = global::LORVEZA.Properties.Resources.NewFuction;
            this.SkinMobile = false;
            this.SkinShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "G91LightSetting";
            this.TopMost = true;
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.G91LightSetting_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.btnCanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
