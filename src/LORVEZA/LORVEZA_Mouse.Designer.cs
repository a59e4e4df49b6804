namespace LORVEZA
{
    partial class LORVEZA_Mouse
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LORVEZA_Mouse));
            CSharpWin.TrackBarColorTable trackBarColorTable1 = new CSharpWin.TrackBarColorTable();
            this.labPC1 = new System.Windows.Forms.Label();
            this.labPC2 = new System.Windows.Forms.Label();
            this.labXY = new System.Windows.Forms.Label();
            this.labKeysetting = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.labDPIX1 = new System.Windows.Forms.Label();
            this.labDPIX2 = new System.Windows.Forms.Label();
            this.labDPIX3 = new System.Windows.Forms.Label();
            this.labDPIX4 = new System.Windows.Forms.Label();
            this.labAdvanced = new System.Windows.Forms.Label();
            this.lab1 = new System.Windows.Forms.Label();
            this.lab2 = new System.Windows.Forms.Label();
            this.lab3 = new System.Windows.Forms.Label();
            this.lab4 = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.picMid = new System.Windows.Forms.PictureBox();
            this.picK4 = new System.Windows.Forms.PictureBox();
            this.picK5 = new System.Windows.Forms.PictureBox();
            this.picDPIA = new System.Windows.Forms.PictureBox();
            this.picDPIJ = new System.Windows.Forms.PictureBox();
            this.picUp = new System.Windows.Forms.PictureBox();
            this.picDown = new System.Windows.Forms.PictureBox();
            this.picLeft = new System.Windows.Forms.PictureBox();
            this.picRight = new System.Windows.Forms.PictureBox();
            this.labVer = new System.Windows.Forms.Label();
            this.picG91Pro = new Common.NewPictureBoxEx();
            this.pichelp = new Common.PictureBoxEx();
            this.picNews = new Common.PictureBoxEx();
            this.btnUpdatefw = new Common.ImageButton();
            this.btnUSB3 = new Common.ImageButton();
            this.btnUSB9 = new Common.ImageButton();
            this.btnUSB8 = new Common.ImageButton();
            this.btnUSB7 = new Common.ImageButton();
            this.btnReset = new Common.ImageButton();
            this.btnUSB6 = new Common.ImageButton();
            this.btnHY = new Common.ImageButton();
            this.btnUSB5 = new Common.ImageButton();
            this.btnUSB4 = new Common.ImageButton();
            this.btnApply = new Common.ImageButton();
            this.btnUSB1 = new Common.ImageButton();
            this.btnUSB2 = new Common.ImageButton();
            this.DPIX1 = new CSharpWin.TrackBarEx();
            this.btnAdvanecd = new Common.ImageButton();
            this.btnConfig = new Common.ImageButton();
            this.btnClose = new Common.PictureBoxEx();
            this.btnMin = new Common.PictureBoxEx();
            this.btnMacro = new Common.ImageButton();
            this.pic = new ControlExs.AnimatePicture();
            this.msp = new Common.ContextMenuStrip(this.components);
            this.最大化ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.最小化ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MG627Driver = new System.Windows.Forms.NotifyIcon(this.components);
            this.NoFindDriver = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picK4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picK5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDPIA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDPIJ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picG91Pro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pichelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNews)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUpdatefw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUSB3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUSB9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUSB8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUSB7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnReset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUSB6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnHY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUSB5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUSB4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApply)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUSB1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUSB2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DPIX1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAdvanecd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnConfig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMacro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic)).BeginInit();
            this.msp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NoFindDriver)).BeginInit();
            this.SuspendLayout();
            // 
            // labPC1
            // 
            this.labPC1.BackColor = System.Drawing.Color.Gray;
            this.labPC1.Location = new System.Drawing.Point(755, 176);
            this.labPC1.Name = "labPC1";
            this.labPC1.Size = new System.Drawing.Size(92, 27);
            this.labPC1.TabIndex = 7;
            this.labPC1.Text = "PC1";
            this.labPC1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labPC2
            // 
            this.labPC2.BackColor = System.Drawing.Color.Gray;
            this.labPC2.Location = new System.Drawing.Point(856, 176);
            this.labPC2.Name = "labPC2";
            this.labPC2.Size = new System.Drawing.Size(92, 27);
            this.labPC2.TabIndex = 8;
            this.labPC2.Text = "PC2";
            this.labPC2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labXY
            // 
            this.labXY.AutoSize = true;
            this.labXY.BackColor = System.Drawing.Color.Transparent;
            this.labXY.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labXY.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(248)))), ((int)(((byte)(57)))));
            this.labXY.Location = new System.Drawing.Point(189, 563);
            this.labXY.Name = "labXY";
            this.labXY.Size = new System.Drawing.Size(74, 22);
            this.labXY.TabIndex = 165;
            this.labXY.Text = "高级功能";
            // 
            // labKeysetting
            // 
            this.labKeysetting.AutoSize = true;
            this.labKeysetting.BackColor = System.Drawing.Color.Transparent;
            this.labKeysetting.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labKeysetting.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(248)))), ((int)(((byte)(57)))));
            this.labKeysetting.Location = new System.Drawing.Point(661, 94);
            this.labKeysetting.Name = "labKeysetting";
            this.labKeysetting.Size = new System.Drawing.Size(74, 22);
            this.labKeysetting.TabIndex = 116;
            this.labKeysetting.Text = "按键设置";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::LORVEZA.Properties.Resources.gjsj;
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(351, 601);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(64, 46);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 167;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = global::LORVEZA.Properties.Resources.pzwj;
            this.pictureBox2.InitialImage = null;
            this.pictureBox2.Location = new System.Drawing.Point(71, 651);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(68, 42);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 168;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.Image = global::LORVEZA.Properties.Resources.hsz;
            this.pictureBox3.InitialImage = null;
            this.pictureBox3.Location = new System.Drawing.Point(86, 601);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(71, 42);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox3.TabIndex = 169;
            this.pictureBox3.TabStop = false;
            // 
            // labDPIX1
            // 
            this.labDPIX1.BackColor = System.Drawing.Color.Transparent;
            this.labDPIX1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labDPIX1.ForeColor = System.Drawing.Color.White;
            this.labDPIX1.Image = global::LORVEZA.Properties.Resources.an02;
            this.labDPIX1.Location = new System.Drawing.Point(656, 605);
            this.labDPIX1.Name = "labDPIX1";
            this.labDPIX1.Size = new System.Drawing.Size(63, 25);
            this.labDPIX1.TabIndex = 170;
            this.labDPIX1.Text = "500";
            this.labDPIX1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labDPIX1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labDPIX1_MouseDown);
            this.labDPIX1.MouseEnter += new System.EventHandler(this.labDPIX1_MouseEnter);
            this.labDPIX1.MouseLeave += new System.EventHandler(this.labDPIX1_MouseLeave);
            // 
            // labDPIX2
            // 
            this.labDPIX2.BackColor = System.Drawing.Color.Transparent;
            this.labDPIX2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labDPIX2.ForeColor = System.Drawing.Color.White;
            this.labDPIX2.Image = global::LORVEZA.Properties.Resources.an02;
            this.labDPIX2.Location = new System.Drawing.Point(730, 605);
            this.labDPIX2.Name = "labDPIX2";
            this.labDPIX2.Size = new System.Drawing.Size(63, 25);
            this.labDPIX2.TabIndex = 171;
            this.labDPIX2.Text = "500";
            this.labDPIX2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labDPIX2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labDPIX2_MouseDown);
            this.labDPIX2.MouseEnter += new System.EventHandler(this.labDPIX2_MouseEnter);
            this.labDPIX2.MouseLeave += new System.EventHandler(this.labDPIX1_MouseLeave);
            // 
            // labDPIX3
            // 
            this.labDPIX3.BackColor = System.Drawing.Color.Transparent;
            this.labDPIX3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labDPIX3.ForeColor = System.Drawing.Color.White;
            this.labDPIX3.Image = global::LORVEZA.Properties.Resources.an02;
            this.labDPIX3.Location = new System.Drawing.Point(804, 605);
            this.labDPIX3.Name = "labDPIX3";
            this.labDPIX3.Size = new System.Drawing.Size(63, 25);
            this.labDPIX3.TabIndex = 172;
            this.labDPIX3.Text = "500";
            this.labDPIX3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labDPIX3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labDPIX3_MouseDown);
            this.labDPIX3.MouseEnter += new System.EventHandler(this.labDPIX3_MouseEnter);
            this.labDPIX3.MouseLeave += new System.EventHandler(this.labDPIX1_MouseLeave);
            // 
            // labDPIX4
            // 
            this.labDPIX4.BackColor = System.Drawing.Color.Transparent;
            this.labDPIX4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labDPIX4.ForeColor = System.Drawing.Color.White;
            this.labDPIX4.Image = global::LORVEZA.Properties.Resources.an02;
            this.labDPIX4.Location = new System.Drawing.Point(878, 605);
            this.labDPIX4.Name = "labDPIX4";
            this.labDPIX4.Size = new System.Drawing.Size(63, 25);
            this.labDPIX4.TabIndex = 173;
            this.labDPIX4.Text = "500";
            this.labDPIX4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labDPIX4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labDPIX4_MouseDown);
            this.labDPIX4.MouseEnter += new System.EventHandler(this.labDPIX4_MouseEnter);
            this.labDPIX4.MouseLeave += new System.EventHandler(this.labDPIX1_MouseLeave);
            // 
            // labAdvanced
            // 
            this.labAdvanced.AutoSize = true;
            this.labAdvanced.BackColor = System.Drawing.Color.Transparent;
            this.labAdvanced.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labAdvanced.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(248)))), ((int)(((byte)(57)))));
            this.labAdvanced.Location = new System.Drawing.Point(599, 541);
            this.labAdvanced.Name = "labAdvanced";
            this.labAdvanced.Size = new System.Drawing.Size(71, 22);
            this.labAdvanced.TabIndex = 178;
            this.labAdvanced.Text = "DPI设置";
            // 
            // lab1
            // 
            this.lab1.AutoSize = true;
            this.lab1.BackColor = System.Drawing.Color.Transparent;
            this.lab1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab1.ForeColor = System.Drawing.Color.White;
            this.lab1.Location = new System.Drawing.Point(664, 581);
            this.lab1.Name = "lab1";
            this.lab1.Size = new System.Drawing.Size(44, 17);
            this.lab1.TabIndex = 180;
            this.lab1.Text = "第一档";
            this.lab1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labDPIX1_MouseDown);
            this.lab1.MouseEnter += new System.EventHandler(this.labDPIX1_MouseEnter);
            this.lab1.MouseLeave += new System.EventHandler(this.labDPIX1_MouseLeave);
            // 
            // lab2
            // 
            this.lab2.AutoSize = true;
            this.lab2.BackColor = System.Drawing.Color.Transparent;
            this.lab2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab2.ForeColor = System.Drawing.Color.White;
            this.lab2.Location = new System.Drawing.Point(739, 581);
            this.lab2.Name = "lab2";
            this.lab2.Size = new System.Drawing.Size(44, 17);
            this.lab2.TabIndex = 186;
            this.lab2.Text = "第二档";
            this.lab2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labDPIX2_MouseDown);
            this.lab2.MouseEnter += new System.EventHandler(this.labDPIX2_MouseEnter);
            this.lab2.MouseLeave += new System.EventHandler(this.labDPIX1_MouseLeave);
            // 
            // lab3
            // 
            this.lab3.AutoSize = true;
            this.lab3.BackColor = System.Drawing.Color.Transparent;
            this.lab3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab3.ForeColor = System.Drawing.Color.White;
            this.lab3.Location = new System.Drawing.Point(812, 581);
            this.lab3.Name = "lab3";
            this.lab3.Size = new System.Drawing.Size(44, 17);
            this.lab3.TabIndex = 187;
            this.lab3.Text = "第三档";
            this.lab3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labDPIX3_MouseDown);
            this.lab3.MouseEnter += new System.EventHandler(this.labDPIX3_MouseEnter);
            this.lab3.MouseLeave += new System.EventHandler(this.labDPIX1_MouseLeave);
            // 
            // lab4
            // 
            this.lab4.AutoSize = true;
            this.lab4.BackColor = System.Drawing.Color.Transparent;
            this.lab4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab4.ForeColor = System.Drawing.Color.White;
            this.lab4.Location = new System.Drawing.Point(885, 581);
            this.lab4.Name = "lab4";
            this.lab4.Size = new System.Drawing.Size(44, 17);
            this.lab4.TabIndex = 188;
            this.lab4.Text = "第四档";
            this.lab4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labDPIX4_MouseDown);
            this.lab4.MouseEnter += new System.EventHandler(this.labDPIX4_MouseEnter);
            this.lab4.MouseLeave += new System.EventHandler(this.labDPIX1_MouseLeave);
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox4.Image = global::LORVEZA.Properties.Resources.qtsz;
            this.pictureBox4.InitialImage = null;
            this.pictureBox4.Location = new System.Drawing.Point(345, 650);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(42, 42);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox4.TabIndex = 190;
            this.pictureBox4.TabStop = false;
            // 
            // picMid
            // 
            this.picMid.Image = global::LORVEZA.Properties.Resources.cp05;
            this.picMid.Location = new System.Drawing.Point(235, 217);
            this.picMid.Name = "picMid";
            this.picMid.Size = new System.Drawing.Size(18, 18);
            this.picMid.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picMid.TabIndex = 193;
            this.picMid.TabStop = false;
            this.picMid.Visible = false;
            // 
            // picK4
            // 
            this.picK4.Image = global::LORVEZA.Properties.Resources.cp05;
            this.picK4.Location = new System.Drawing.Point(231, 309);
            this.picK4.Name = "picK4";
            this.picK4.Size = new System.Drawing.Size(18, 18);
            this.picK4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picK4.TabIndex = 194;
            this.picK4.TabStop = false;
            this.picK4.Visible = false;
            // 
            // picK5
            // 
            this.picK5.Image = global::LORVEZA.Properties.Resources.cp05;
            this.picK5.Location = new System.Drawing.Point(265, 315);
            this.picK5.Name = "picK5";
            this.picK5.Size = new System.Drawing.Size(18, 18);
            this.picK5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picK5.TabIndex = 195;
            this.picK5.TabStop = false;
            this.picK5.Visible = false;
            // 
            // picDPIA
            // 
            this.picDPIA.Image = global::LORVEZA.Properties.Resources.cp05;
            this.picDPIA.Location = new System.Drawing.Point(282, 232);
            this.picDPIA.Name = "picDPIA";
            this.picDPIA.Size = new System.Drawing.Size(18, 18);
            this.picDPIA.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picDPIA.TabIndex = 196;
            this.picDPIA.TabStop = false;
            this.picDPIA.Visible = false;
            // 
            // picDPIJ
            // 
            this.picDPIJ.Image = global::LORVEZA.Properties.Resources.cp05;
            this.picDPIJ.Location = new System.Drawing.Point(315, 243);
            this.picDPIJ.Name = "picDPIJ";
            this.picDPIJ.Size = new System.Drawing.Size(18, 18);
            this.picDPIJ.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picDPIJ.TabIndex = 197;
            this.picDPIJ.TabStop = false;
            this.picDPIJ.Visible = false;
            // 
            // picUp
            // 
            this.picUp.Image = global::LORVEZA.Properties.Resources.cp05;
            this.picUp.Location = new System.Drawing.Point(206, 232);
            this.picUp.Name = "picUp";
            this.picUp.Size = new System.Drawing.Size(18, 18);
            this.picUp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picUp.TabIndex = 198;
            this.picUp.TabStop = false;
            this.picUp.Visible = false;
            // 
            // picDown
            // 
            this.picDown.Image = global::LORVEZA.Properties.Resources.cp05;
            this.picDown.Location = new System.Drawing.Point(252, 240);
            this.picDown.Name = "picDown";
            this.picDown.Size = new System.Drawing.Size(18, 18);
            this.picDown.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picDown.TabIndex = 199;
            this.picDown.TabStop = false;
            this.picDown.Visible = false;
            // 
            // picLeft
            // 
            this.picLeft.Image = global::LORVEZA.Properties.Resources.cp05;
            this.picLeft.Location = new System.Drawing.Point(152, 256);
            this.picLeft.Name = "picLeft";
            this.picLeft.Size = new System.Drawing.Size(18, 18);
            this.picLeft.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picLeft.TabIndex = 200;
            this.picLeft.TabStop = false;
            this.picLeft.Visible = false;
            // 
            // picRight
            // 
            this.picRight.Image = global::LORVEZA.Properties.Resources.cp05;
            this.picRight.Location = new System.Drawing.Point(229, 194);
            this.picRight.Name = "picRight";
            this.picRight.Size = new System.Drawing.Size(18, 18);
            this.picRight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picRight.TabIndex = 201;
            this.picRight.TabStop = false;
            this.picRight.Visible = false;
            // 
            // labVer
            // 
            this.labVer.AutoSize = true;
            this.labVer.BackColor = System.Drawing.Color.Transparent;
            this.labVer.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labVer.ForeColor = System.Drawing.Color.White;
            this.labVer.Location = new System.Drawing.Point(43, 706);
            this.labVer.Name = "labVer";
            this.labVer.Size = new System.Drawing.Size(113, 17);
            this.labVer.TabIndex = 202;
            this.labVer.Text = "驱动V1.0 , FW1.0.0";
            // 
            // picG91Pro
            // 
            this.picG91Pro.BackColor = System.Drawing.Color.Transparent;
            this.picG91Pro.BackgroundImage = global::LORVEZA.Properties.Resources.LORVEZA;
            this.picG91Pro.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picG91Pro.Location = new System.Drawing.Point(80, 162);
            this.picG91Pro.Name = "picG91Pro";
            this.picG91Pro.Size = new System.Drawing.Size(462, 316);
            this.picG91Pro.TabIndex = 192;
            this.picG91Pro.TabStop = false;
            this.picG91Pro.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseDown);
            // 
            // pichelp
            // 
            this.pichelp.BackColor = System.Drawing.Color.Transparent;
            this.pichelp.DownImage = null;
            this.pichelp.HoverBackColor = System.Drawing.Color.Empty;
            this.pichelp.HoverImage = global::LORVEZA.Properties.Resources.帮助_高光;
            this.pichelp.Image = global::LORVEZA.Properties.Resources.帮助;
            this.pichelp.IsSmall = false;
            this.pichelp.LeaveBackColor = System.Drawing.Color.Empty;
            this.pichelp.Location = new System.Drawing.Point(808, 5);
            this.pichelp.Name = "pichelp";
            this.pichelp.NormalImage = global::LORVEZA.Properties.Resources.帮助;
            this.pichelp.Size = new System.Drawing.Size(37, 38);
            this.pichelp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pichelp.TabIndex = 203;
            this.pichelp.TabStop = false;
            this.pichelp.ToolTipText = "帮助文档";
            this.pichelp.Click += new System.EventHandler(this.pichelp_Click);
            // 
            // picNews
            // 
            this.picNews.BackColor = System.Drawing.Color.Transparent;
            this.picNews.DownImage = null;
            this.picNews.HoverBackColor = System.Drawing.Color.Empty;
            this.picNews.HoverImage = global::LORVEZA.Properties.Resources.升级_高光;
            this.picNews.Image = global::LORVEZA.Properties.Resources.bu14;
            this.picNews.IsSmall = false;
            this.picNews.LeaveBackColor = System.Drawing.Color.Empty;
            this.picNews.Location = new System.Drawing.Point(851, 7);
            this.picNews.Name = "picNews";
            this.picNews.NormalImage = global::LORVEZA.Properties.Resources.bu14;
            this.picNews.Size = new System.Drawing.Size(31, 31);
            this.picNews.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picNews.TabIndex = 191;
            this.picNews.TabStop = false;
            this.picNews.ToolTipText = "获取新闻";
            this.picNews.Click += new System.EventHandler(this.picNews_Click);
            // 
            // btnUpdatefw
            // 
            this.btnUpdatefw.action = 0;
            this.btnUpdatefw.BackColor = System.Drawing.Color.Transparent;
            this.btnUpdatefw.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnUpdatefw.DownImage = null;
            this.btnUpdatefw.flag = 0;
            this.btnUpdatefw.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUpdatefw.ForeColor = System.Drawing.Color.White;
            this.btnUpdatefw.HoverImage = ((System.Drawing.Image)(resources.GetObject("btnUpdatefw.HoverImage")));
            this.btnUpdatefw.id = 0;
            this.btnUpdatefw.IsSmall = false;
            this.btnUpdatefw.Location = new System.Drawing.Point(394, 648);
            this.btnUpdatefw.Name = "btnUpdatefw";
            this.btnUpdatefw.NormalImage = global::LORVEZA.Properties.Resources.an01;
            this.btnUpdatefw.Size = new System.Drawing.Size(120, 40);
            this.btnUpdatefw.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnUpdatefw.TabIndex = 189;
            this.btnUpdatefw.TabStop = false;
            this.btnUpdatefw.temptag = ((byte)(0));
            this.btnUpdatefw.Text = "升级固件";
            this.btnUpdatefw.ToolTipText = null;
            this.btnUpdatefw.value = 0;
            this.btnUpdatefw.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnUpdatefw_MouseClick);
            // 
            // btnUSB3
            // 
            this.btnUSB3.action = 0;
            this.btnUSB3.BackColor = System.Drawing.Color.Transparent;
            this.btnUSB3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnUSB3.DownImage = global::LORVEZA.Properties.Resources.KeyNormal;
            this.btnUSB3.flag = 3;
            this.btnUSB3.ForeColor = System.Drawing.Color.White;
            this.btnUSB3.HoverImage = ((System.Drawing.Image)(resources.GetObject("btnUSB3.HoverImage")));
            this.btnUSB3.id = 1;
            this.btnUSB3.IsSmall = false;
            this.btnUSB3.Location = new System.Drawing.Point(642, 221);
            this.btnUSB3.Name = "btnUSB3";
            this.btnUSB3.NormalImage = global::LORVEZA.Properties.Resources.KeyNormal;
            this.btnUSB3.Size = new System.Drawing.Size(306, 40);
            this.btnUSB3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnUSB3.TabIndex = 77;
            this.btnUSB3.TabStop = false;
            this.btnUSB3.Tag = "10";
            this.btnUSB3.temptag = ((byte)(0));
            this.btnUSB3.Text = "btnUSB3";
            this.btnUSB3.ToolTipText = null;
            this.btnUSB3.value = 2;
            this.btnUSB3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnUSB2_MouseClick);
            this.btnUSB3.MouseEnter += new System.EventHandler(this.btnUSB1_MouseEnter);
            // 
            // btnUSB9
            // 
            this.btnUSB9.action = 0;
            this.btnUSB9.BackColor = System.Drawing.Color.Transparent;
            this.btnUSB9.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnUSB9.DownImage = global::LORVEZA.Properties.Resources.KeyNormal;
            this.btnUSB9.flag = 9;
            this.btnUSB9.ForeColor = System.Drawing.Color.White;
            this.btnUSB9.HoverImage = ((System.Drawing.Image)(resources.GetObject("btnUSB9.HoverImage")));
            this.btnUSB9.id = 1;
            this.btnUSB9.IsSmall = false;
            this.btnUSB9.Location = new System.Drawing.Point(642, 479);
            this.btnUSB9.Name = "btnUSB9";
            this.btnUSB9.NormalImage = global::LORVEZA.Properties.Resources.KeyNormal;
            this.btnUSB9.Size = new System.Drawing.Size(306, 40);
            this.btnUSB9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnUSB9.TabIndex = 24;
            this.btnUSB9.TabStop = false;
            this.btnUSB9.Tag = "10";
            this.btnUSB9.temptag = ((byte)(0));
            this.btnUSB9.Text = "btnUSB9";
            this.btnUSB9.ToolTipText = null;
            this.btnUSB9.value = 8;
            this.btnUSB9.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnUSB2_MouseClick);
            this.btnUSB9.MouseEnter += new System.EventHandler(this.btnUSB1_MouseEnter);
            // 
            // btnUSB8
            // 
            this.btnUSB8.action = 0;
            this.btnUSB8.BackColor = System.Drawing.Color.Transparent;
            this.btnUSB8.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnUSB8.DownImage = global::LORVEZA.Properties.Resources.KeyNormal;
            this.btnUSB8.flag = 8;
            this.btnUSB8.ForeColor = System.Drawing.Color.White;
            this.btnUSB8.HoverImage = ((System.Drawing.Image)(resources.GetObject("btnUSB8.HoverImage")));
            this.btnUSB8.id = 1;
            this.btnUSB8.IsSmall = false;
            this.btnUSB8.Location = new System.Drawing.Point(642, 436);
            this.btnUSB8.Name = "btnUSB8";
            this.btnUSB8.NormalImage = global::LORVEZA.Properties.Resources.KeyNormal;
            this.btnUSB8.Size = new System.Drawing.Size(306, 40);
            this.btnUSB8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnUSB8.TabIndex = 21;
            this.btnUSB8.TabStop = false;
            this.btnUSB8.Tag = "10";
            this.btnUSB8.temptag = ((byte)(0));
            this.btnUSB8.Text = "btnUSB8";
            this.btnUSB8.ToolTipText = null;
            this.btnUSB8.value = 7;
            this.btnUSB8.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnUSB2_MouseClick);
            this.btnUSB8.MouseEnter += new System.EventHandler(this.btnUSB1_MouseEnter);
            // 
            // btnUSB7
            // 
            this.btnUSB7.action = 0;
            this.btnUSB7.BackColor = System.Drawing.Color.Transparent;
            this.btnUSB7.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnUSB7.DownImage = global::LORVEZA.Properties.Resources.KeyNormal;
            this.btnUSB7.flag = 7;
            this.btnUSB7.ForeColor = System.Drawing.Color.White;
            this.btnUSB7.HoverImage = ((System.Drawing.Image)(resources.GetObject("btnUSB7.HoverImage")));
            this.btnUSB7.id = 1;
            this.btnUSB7.IsSmall = false;
            this.btnUSB7.Location = new System.Drawing.Point(642, 393);
            this.btnUSB7.Name = "btnUSB7";
            this.btnUSB7.NormalImage = global::LORVEZA.Properties.Resources.KeyNormal;
            this.btnUSB7.Size = new System.Drawing.Size(306, 40);
            this.btnUSB7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnUSB7.TabIndex = 18;
            this.btnUSB7.TabStop = false;
            this.btnUSB7.Tag = "10";
            this.btnUSB7.temptag = ((byte)(0));
            this.btnUSB7.Text = "btnUSB7";
            this.btnUSB7.ToolTipText = null;
            this.btnUSB7.value = 5;
            this.btnUSB7.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnUSB2_MouseClick);
            this.btnUSB7.MouseEnter += new System.EventHandler(this.btnUSB1_MouseEnter);
            // 
            // btnReset
            // 
            this.btnReset.action = 0;
            this.btnReset.BackColor = System.Drawing.Color.Transparent;
            this.btnReset.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnReset.DownImage = null;
            this.btnReset.flag = 0;
            this.btnReset.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReset.ForeColor = System.Drawing.Color.LimeGreen;
            this.btnReset.HoverImage = ((System.Drawing.Image)(resources.GetObject("btnReset.HoverImage")));
            this.btnReset.id = 0;
            this.btnReset.IsSmall = false;
            this.btnReset.Location = new System.Drawing.Point(570, 691);
            this.btnReset.Name = "btnReset";
            this.btnReset.NormalImage = global::LORVEZA.Properties.Resources.an01;
            this.btnReset.Size = new System.Drawing.Size(120, 40);
            this.btnReset.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnReset.TabIndex = 185;
            this.btnReset.TabStop = false;
            this.btnReset.temptag = ((byte)(0));
            this.btnReset.Text = "默认";
            this.btnReset.ToolTipText = null;
            this.btnReset.value = 0;
            this.btnReset.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnRestore_MouseClick);
            // 
            // btnUSB6
            // 
            this.btnUSB6.action = 0;
            this.btnUSB6.BackColor = System.Drawing.Color.Transparent;
            this.btnUSB6.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnUSB6.DownImage = global::LORVEZA.Properties.Resources.KeyNormal;
            this.btnUSB6.flag = 6;
            this.btnUSB6.ForeColor = System.Drawing.Color.White;
            this.btnUSB6.HoverImage = ((System.Drawing.Image)(resources.GetObject("btnUSB6.HoverImage")));
            this.btnUSB6.id = 1;
            this.btnUSB6.IsSmall = false;
            this.btnUSB6.Location = new System.Drawing.Point(642, 350);
            this.btnUSB6.Name = "btnUSB6";
            this.btnUSB6.NormalImage = global::LORVEZA.Properties.Resources.KeyNormal;
            this.btnUSB6.Size = new System.Drawing.Size(306, 40);
            this.btnUSB6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnUSB6.TabIndex = 15;
            this.btnUSB6.TabStop = false;
            this.btnUSB6.Tag = "10";
            this.btnUSB6.temptag = ((byte)(0));
            this.btnUSB6.Text = "btnUSB6";
            this.btnUSB6.ToolTipText = null;
            this.btnUSB6.value = 6;
            this.btnUSB6.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnUSB2_MouseClick);
            this.btnUSB6.MouseEnter += new System.EventHandler(this.btnUSB1_MouseEnter);
            // 
            // btnHY
            // 
            this.btnHY.action = 0;
            this.btnHY.BackColor = System.Drawing.Color.Transparent;
            this.btnHY.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnHY.DownImage = null;
            this.btnHY.flag = 0;
            this.btnHY.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnHY.ForeColor = System.Drawing.Color.LimeGreen;
            this.btnHY.HoverImage = ((System.Drawing.Image)(resources.GetObject("btnHY.HoverImage")));
            this.btnHY.id = 0;
            this.btnHY.IsSmall = false;
            this.btnHY.Location = new System.Drawing.Point(705, 691);
            this.btnHY.Name = "btnHY";
            this.btnHY.NormalImage = global::LORVEZA.Properties.Resources.an01;
            this.btnHY.Size = new System.Drawing.Size(120, 40);
            this.btnHY.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnHY.TabIndex = 184;
            this.btnHY.TabStop = false;
            this.btnHY.temptag = ((byte)(0));
            this.btnHY.Text = "取消";
            this.btnHY.ToolTipText = null;
            this.btnHY.value = 0;
            this.btnHY.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnHY_MouseClick);
            // 
            // btnUSB5
            // 
            this.btnUSB5.action = 0;
            this.btnUSB5.BackColor = System.Drawing.Color.Transparent;
            this.btnUSB5.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnUSB5.DownImage = global::LORVEZA.Properties.Resources.KeyNormal;
            this.btnUSB5.flag = 5;
            this.btnUSB5.ForeColor = System.Drawing.Color.White;
            this.btnUSB5.HoverImage = ((System.Drawing.Image)(resources.GetObject("btnUSB5.HoverImage")));
            this.btnUSB5.id = 1;
            this.btnUSB5.IsSmall = false;
            this.btnUSB5.Location = new System.Drawing.Point(642, 307);
            this.btnUSB5.Name = "btnUSB5";
            this.btnUSB5.NormalImage = global::LORVEZA.Properties.Resources.KeyNormal;
            this.btnUSB5.Size = new System.Drawing.Size(306, 40);
            this.btnUSB5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnUSB5.TabIndex = 12;
            this.btnUSB5.TabStop = false;
            this.btnUSB5.Tag = "10";
            this.btnUSB5.temptag = ((byte)(0));
            this.btnUSB5.Text = "btnUSB5";
            this.btnUSB5.ToolTipText = null;
            this.btnUSB5.value = 3;
            this.btnUSB5.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnUSB2_MouseClick);
            this.btnUSB5.MouseEnter += new System.EventHandler(this.btnUSB1_MouseEnter);
            // 
            // btnUSB4
            // 
            this.btnUSB4.action = 0;
            this.btnUSB4.BackColor = System.Drawing.Color.Transparent;
            this.btnUSB4.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnUSB4.DownImage = global::LORVEZA.Properties.Resources.KeyNormal;
            this.btnUSB4.flag = 4;
            this.btnUSB4.ForeColor = System.Drawing.Color.White;
            this.btnUSB4.HoverImage = ((System.Drawing.Image)(resources.GetObject("btnUSB4.HoverImage")));
            this.btnUSB4.id = 1;
            this.btnUSB4.IsSmall = false;
            this.btnUSB4.Location = new System.Drawing.Point(642, 264);
            this.btnUSB4.Name = "btnUSB4";
            this.btnUSB4.NormalImage = global::LORVEZA.Properties.Resources.KeyNormal;
            this.btnUSB4.Size = new System.Drawing.Size(306, 40);
            this.btnUSB4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnUSB4.TabIndex = 9;
            this.btnUSB4.TabStop = false;
            this.btnUSB4.Tag = "10";
            this.btnUSB4.temptag = ((byte)(0));
            this.btnUSB4.Text = "btnUSB4";
            this.btnUSB4.ToolTipText = null;
            this.btnUSB4.value = 4;
            this.btnUSB4.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnUSB2_MouseClick);
            this.btnUSB4.MouseEnter += new System.EventHandler(this.btnUSB1_MouseEnter);
            // 
            // btnApply
            // 
            this.btnApply.action = 0;
            this.btnApply.BackColor = System.Drawing.Color.Transparent;
            this.btnApply.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnApply.DownImage = null;
            this.btnApply.flag = 0;
            this.btnApply.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnApply.ForeColor = System.Drawing.Color.LimeGreen;
            this.btnApply.HoverImage = ((System.Drawing.Image)(resources.GetObject("btnApply.HoverImage")));
            this.btnApply.id = 0;
            this.btnApply.IsSmall = false;
            this.btnApply.Location = new System.Drawing.Point(840, 691);
            this.btnApply.Name = "btnApply";
            this.btnApply.NormalImage = global::LORVEZA.Properties.Resources.an01;
            this.btnApply.Size = new System.Drawing.Size(120, 40);
            this.btnApply.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnApply.TabIndex = 183;
            this.btnApply.TabStop = false;
            this.btnApply.temptag = ((byte)(0));
            this.btnApply.Text = "应用";
            this.btnApply.ToolTipText = null;
            this.btnApply.value = 0;
            this.btnApply.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Apply_MouseClick);
            // 
            // btnUSB1
            // 
            this.btnUSB1.action = 0;
            this.btnUSB1.BackColor = System.Drawing.Color.Transparent;
            this.btnUSB1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnUSB1.DownImage = global::LORVEZA.Properties.Resources.KeyNormal;
            this.btnUSB1.flag = 1;
            this.btnUSB1.ForeColor = System.Drawing.Color.White;
            this.btnUSB1.HoverImage = ((System.Drawing.Image)(resources.GetObject("btnUSB1.HoverImage")));
            this.btnUSB1.id = 1;
            this.btnUSB1.IsSmall = false;
            this.btnUSB1.Location = new System.Drawing.Point(642, 135);
            this.btnUSB1.Name = "btnUSB1";
            this.btnUSB1.NormalImage = global::LORVEZA.Properties.Resources.KeyNormal;
            this.btnUSB1.Size = new System.Drawing.Size(306, 40);
            this.btnUSB1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnUSB1.TabIndex = 78;
            this.btnUSB1.TabStop = false;
            this.btnUSB1.Tag = "10";
            this.btnUSB1.temptag = ((byte)(0));
            this.btnUSB1.Text = "btnUSB1";
            this.btnUSB1.ToolTipText = null;
            this.btnUSB1.value = 0;
            this.btnUSB1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnUSB2_MouseClick);
            this.btnUSB1.MouseEnter += new System.EventHandler(this.btnUSB1_MouseEnter);
            // 
            // btnUSB2
            // 
            this.btnUSB2.action = 0;
            this.btnUSB2.BackColor = System.Drawing.Color.Transparent;
            this.btnUSB2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnUSB2.DownImage = global::LORVEZA.Properties.Resources.KeyNormal;
            this.btnUSB2.flag = 2;
            this.btnUSB2.ForeColor = System.Drawing.Color.White;
            this.btnUSB2.HoverImage = ((System.Drawing.Image)(resources.GetObject("btnUSB2.HoverImage")));
            this.btnUSB2.id = 1;
            this.btnUSB2.IsSmall = false;
            this.btnUSB2.Location = new System.Drawing.Point(642, 178);
            this.btnUSB2.Name = "btnUSB2";
            this.btnUSB2.NormalImage = global::LORVEZA.Properties.Resources.KeyNormal;
            this.btnUSB2.Size = new System.Drawing.Size(306, 40);
            this.btnUSB2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnUSB2.TabIndex = 3;
            this.btnUSB2.TabStop = false;
            this.btnUSB2.Tag = "10";
            this.btnUSB2.temptag = ((byte)(0));
            this.btnUSB2.Text = "btnUSB2";
            this.btnUSB2.ToolTipText = null;
            this.btnUSB2.value = 1;
            this.btnUSB2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnUSB2_MouseClick);
            this.btnUSB2.MouseEnter += new System.EventHandler(this.btnUSB1_MouseEnter);
            // 
            // DPIX1
            // 
            this.DPIX1.AutoSize = false;
            this.DPIX1.BackColor = System.Drawing.Color.Transparent;
            this.DPIX1.ColorTable = trackBarColorTable1;
            this.DPIX1.LargeChange = 1;
            this.DPIX1.Location = new System.Drawing.Point(619, 645);
            this.DPIX1.Minimum = 1;
            this.DPIX1.Name = "DPIX1";
            this.DPIX1.Size = new System.Drawing.Size(340, 18);
            this.DPIX1.TabIndex = 83;
            this.DPIX1.Value = 1;
            this.DPIX1.Scroll += new System.EventHandler(this.DPIX1_Scroll);
            // 
            // btnAdvanecd
            // 
            this.btnAdvanecd.action = 0;
            this.btnAdvanecd.BackColor = System.Drawing.Color.Transparent;
            this.btnAdvanecd.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAdvanecd.DownImage = null;
            this.btnAdvanecd.flag = 0;
            this.btnAdvanecd.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAdvanecd.ForeColor = System.Drawing.Color.White;
            this.btnAdvanecd.HoverImage = ((System.Drawing.Image)(resources.GetObject("btnAdvanecd.HoverImage")));
            this.btnAdvanecd.id = 0;
            this.btnAdvanecd.IsSmall = false;
            this.btnAdvanecd.Location = new System.Drawing.Point(422, 602);
            this.btnAdvanecd.Name = "btnAdvanecd";
            this.btnAdvanecd.NormalImage = global::LORVEZA.Properties.Resources.an01;
            this.btnAdvanecd.Size = new System.Drawing.Size(120, 40);
            this.btnAdvanecd.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnAdvanecd.TabIndex = 17;
            this.btnAdvanecd.TabStop = false;
            this.btnAdvanecd.temptag = ((byte)(0));
            this.btnAdvanecd.Text = "报告率";
            this.btnAdvanecd.ToolTipText = null;
            this.btnAdvanecd.value = 0;
            this.btnAdvanecd.Click += new System.EventHandler(this.btnAdvanecd_Click);
            // 
            // btnConfig
            // 
            this.btnConfig.action = 0;
            this.btnConfig.BackColor = System.Drawing.Color.Transparent;
            this.btnConfig.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnConfig.DownImage = null;
            this.btnConfig.flag = 0;
            this.btnConfig.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnConfig.ForeColor = System.Drawing.Color.White;
            this.btnConfig.HoverImage = ((System.Drawing.Image)(resources.GetObject("btnConfig.HoverImage")));
            this.btnConfig.id = 0;
            this.btnConfig.IsSmall = false;
            this.btnConfig.Location = new System.Drawing.Point(146, 648);
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.NormalImage = global::LORVEZA.Properties.Resources.an01;
            this.btnConfig.Size = new System.Drawing.Size(120, 40);
            this.btnConfig.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnConfig.TabIndex = 15;
            this.btnConfig.TabStop = false;
            this.btnConfig.temptag = ((byte)(0));
            this.btnConfig.Text = "配置";
            this.btnConfig.ToolTipText = null;
            this.btnConfig.value = 0;
            this.btnConfig.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnMouseSetting_MouseClick);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.DownImage = null;
            this.btnClose.HoverBackColor = System.Drawing.Color.Empty;
            this.btnClose.HoverImage = global::LORVEZA.Properties.Resources.bu15;
            this.btnClose.Image = global::LORVEZA.Properties.Resources.gb;
            this.btnClose.IsSmall = false;
            this.btnClose.LeaveBackColor = System.Drawing.Color.Empty;
            this.btnClose.Location = new System.Drawing.Point(925, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.NormalImage = global::LORVEZA.Properties.Resources.gb;
            this.btnClose.Size = new System.Drawing.Size(32, 32);
            this.btnClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnClose.TabIndex = 1;
            this.btnClose.TabStop = false;
            this.btnClose.ToolTipText = null;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnMin
            // 
            this.btnMin.BackColor = System.Drawing.Color.Transparent;
            this.btnMin.DownImage = null;
            this.btnMin.HoverBackColor = System.Drawing.Color.Empty;
            this.btnMin.HoverImage = global::LORVEZA.Properties.Resources.bu13;
            this.btnMin.Image = global::LORVEZA.Properties.Resources.sx;
            this.btnMin.IsSmall = false;
            this.btnMin.LeaveBackColor = System.Drawing.Color.Empty;
            this.btnMin.Location = new System.Drawing.Point(888, 7);
            this.btnMin.Name = "btnMin";
            this.btnMin.NormalImage = global::LORVEZA.Properties.Resources.sx;
            this.btnMin.Size = new System.Drawing.Size(31, 31);
            this.btnMin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnMin.TabIndex = 2;
            this.btnMin.TabStop = false;
            this.btnMin.ToolTipText = null;
            this.btnMin.Click += new System.EventHandler(this.btnMin_Click);
            // 
            // btnMacro
            // 
            this.btnMacro.action = 0;
            this.btnMacro.BackColor = System.Drawing.Color.Transparent;
            this.btnMacro.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnMacro.DownImage = null;
            this.btnMacro.flag = 0;
            this.btnMacro.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnMacro.ForeColor = System.Drawing.Color.White;
            this.btnMacro.HoverImage = ((System.Drawing.Image)(resources.GetObject("btnMacro.HoverImage")));
            this.btnMacro.id = 0;
            this.btnMacro.IsSmall = false;
            this.btnMacro.Location = new System.Drawing.Point(163, 602);
            this.btnMacro.Name = "btnMacro";
            this.btnMacro.NormalImage = global::LORVEZA.Properties.Resources.an01;
            this.btnMacro.Size = new System.Drawing.Size(120, 40);
            this.btnMacro.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnMacro.TabIndex = 13;
            this.btnMacro.TabStop = false;
            this.btnMacro.Tag = "1000";
            this.btnMacro.temptag = ((byte)(0));
            this.btnMacro.Text = "宏设置";
            this.btnMacro.ToolTipText = null;
            this.btnMacro.value = 0;
            this.btnMacro.Click += new System.EventHandler(this.btnMacro_Click);
            // 
            // pic
            // 
            this.pic.animateImage = null;
            this.pic.BackColor = System.Drawing.Color.Transparent;
            this.pic.Image = global::LORVEZA.Properties.Resources.gifSeven;
            this.pic.liImg = null;
            this.pic.Location = new System.Drawing.Point(446, 218);
            this.pic.Name = "pic";
            this.pic.Size = new System.Drawing.Size(70, 70);
            this.pic.TabIndex = 204;
            this.pic.TabStop = false;
            this.pic.Click += new System.EventHandler(this.pic_Click);
            // 
            // msp
            // 
            this.msp.Font = new System.Drawing.Font("宋体", 10F);
            this.msp.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.msp.IsMarginColor = false;
            this.msp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.最大化ToolStripMenuItem,
            this.最小化ToolStripMenuItem,
            this.退出ToolStripMenuItem});
            this.msp.Name = "msp";
            this.msp.Size = new System.Drawing.Size(116, 76);
            // 
            // 最大化ToolStripMenuItem
            // 
            this.最大化ToolStripMenuItem.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.最大化ToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.最大化ToolStripMenuItem.Name = "最大化ToolStripMenuItem";
            this.最大化ToolStripMenuItem.Size = new System.Drawing.Size(115, 24);
            this.最大化ToolStripMenuItem.Text = "最大化";
            this.最大化ToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.最大化ToolStripMenuItem_MouseDown);
            // 
            // 最小化ToolStripMenuItem
            // 
            this.最小化ToolStripMenuItem.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.最小化ToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.最小化ToolStripMenuItem.Name = "最小化ToolStripMenuItem";
            this.最小化ToolStripMenuItem.Size = new System.Drawing.Size(115, 24);
            this.最小化ToolStripMenuItem.Text = "最小化";
            this.最小化ToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.最小化ToolStripMenuItem_MouseDown);
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.退出ToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Size = new System.Drawing.Size(115, 24);
            this.退出ToolStripMenuItem.Text = "退出";
            this.退出ToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.退出ToolStripMenuItem_MouseDown);
            // 
            // MG627Driver
            // 
            this.MG627Driver.ContextMenuStrip = this.msp;
            this.MG627Driver.Icon = ((System.Drawing.Icon)(resources.GetObject("MG627Driver.Icon")));
            this.MG627Driver.Text = "G91S Driver";
            this.MG627Driver.Visible = true;
            this.MG627Driver.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.MainIcon_MouseDoubleClick);
            // 
            // NoFindDriver
            // 
            this.NoFindDriver.BackColor = System.Drawing.Color.Transparent;
            this.NoFindDriver.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NoFindDriver.Location = new System.Drawing.Point(0, 0);
            this.NoFindDriver.Name = "NoFindDriver";
            this.NoFindDriver.Size = new System.Drawing.Size(990, 743);
            this.NoFindDriver.TabIndex = 205;
            this.NoFindDriver.TabStop = false;
            this.NoFindDriver.SizeChanged += new System.EventHandler(this.NoFindDriver_SizeChanged);
            this.NoFindDriver.MouseDown += new System.Windows.Forms.MouseEventHandler(this.NoFindDriver_MouseDown);
            // 
            // LORVEZA_Mouse
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.BackgroundImage = global::LORVEZA.Properties.Resources.G91ProMain;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(990, 743);
            this.Controls.Add(this.pic);
            this.Controls.Add(this.pichelp);
            this.Controls.Add(this.labVer);
            this.Controls.Add(this.picNews);
            this.Controls.Add(this.picRight);
            this.Controls.Add(this.picLeft);
            this.Controls.Add(this.picDown);
            this.Controls.Add(this.picUp);
            this.Controls.Add(this.picDPIJ);
            this.Controls.Add(this.picDPIA);
            this.Controls.Add(this.picK5);
            this.Controls.Add(this.picK4);
            this.Controls.Add(this.picMid);
            this.Controls.Add(this.picG91Pro);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.btnUpdatefw);
            this.Controls.Add(this.btnUSB3);
            this.Controls.Add(this.lab4);
            this.Controls.Add(this.btnUSB9);
            this.Controls.Add(this.lab3);
            this.Controls.Add(this.btnUSB8);
            this.Controls.Add(this.lab2);
            this.Controls.Add(this.btnUSB7);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnUSB6);
            this.Controls.Add(this.btnHY);
            this.Controls.Add(this.btnUSB5);
            this.Controls.Add(this.btnUSB4);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnUSB1);
            this.Controls.Add(this.btnUSB2);
            this.Controls.Add(this.lab1);
            this.Controls.Add(this.DPIX1);
            this.Controls.Add(this.labAdvanced);
            this.Controls.Add(this.labDPIX4);
            this.Controls.Add(this.labDPIX3);
            this.Controls.Add(this.labDPIX2);
            this.Controls.Add(this.labDPIX1);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnAdvanecd);
            this.Controls.Add(this.btnConfig);
            this.Controls.Add(this.labXY);
            this.Controls.Add(this.btnMacro);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnMin);
            this.Controls.Add(this.labKeysetting);
            this.Controls.Add(this.NoFindDriver);
            this.ForeColor = System.Drawing.Color.Gray;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(990, 743);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(990, 743);
            this.Name = "LORVEZA_Mouse";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "G91S Driver";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LORVEZA_Mouse_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.LORVEZA_Mouse_Shown);
            this.SizeChanged += new System.EventHandler(this.LORVEZA_Mouse_SizeChanged);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picK4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picK5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDPIA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDPIJ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picG91Pro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pichelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNews)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUpdatefw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUSB3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUSB9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUSB8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUSB7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnReset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUSB6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnHY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUSB5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUSB4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApply)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUSB1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUSB2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DPIX1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAdvanecd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnConfig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMacro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic)).EndInit();
            this.msp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.NoFindDriver)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labPC1;
        private System.Windows.Forms.Label labPC2;
        private Common.ImageButton btnUSB9;
        private Common.ImageButton btnUSB8;
        private Common.ImageButton btnUSB7;
        private Common.ImageButton btnUSB6;
        private Common.ImageButton btnUSB5;
        private Common.ImageButton btnUSB4;
        private Common.ImageButton btnUSB2;
        private CSharpWin.TrackBarEx DPIX1;
        private Common.ImageButton btnUSB3;
        private Common.ImageButton btnUSB1;
        private System.Windows.Forms.Label labXY;
        private Common.PictureBoxEx btnMin;
        private Common.PictureBoxEx btnClose;
        private System.Windows.Forms.Label labKeysetting;
        private Common.ImageButton btnConfig;
        private Common.ImageButton btnAdvanecd;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label labDPIX1;
        private System.Windows.Forms.Label labDPIX2;
        private System.Windows.Forms.Label labDPIX3;
        private System.Windows.Forms.Label labDPIX4;
        private System.Windows.Forms.Label labAdvanced;
        private System.Windows.Forms.Label lab1;
        private Common.ImageButton btnApply;
        private Common.ImageButton btnHY;
        private Common.ImageButton btnReset;
        private System.Windows.Forms.Label lab2;
        private System.Windows.Forms.Label lab3;
        private System.Windows.Forms.Label lab4;
        private System.Windows.Forms.PictureBox pictureBox4;
        private Common.ImageButton btnUpdatefw;
        private Common.PictureBoxEx picNews;
        private System.Windows.Forms.PictureBox picMid;
        private System.Windows.Forms.PictureBox picK4;
        private System.Windows.Forms.PictureBox picK5;
        private System.Windows.Forms.PictureBox picDPIA;
        private System.Windows.Forms.PictureBox picDPIJ;
        private System.Windows.Forms.PictureBox picUp;
        private System.Windows.Forms.PictureBox picDown;
        private System.Windows.Forms.PictureBox picLeft;
        private System.Windows.Forms.PictureBox picRight;
        private System.Windows.Forms.Label labVer;
        private Common.PictureBoxEx pichelp;
        private ControlExs.AnimatePicture pic;
        private Common.NewPictureBoxEx picG91Pro;
        private Common.ImageButton btnMacro;
        private Common.ContextMenuStrip msp;
        private System.Windows.Forms.ToolStripMenuItem 最大化ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 最小化ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 退出ToolStripMenuItem;
        private System.Windows.Forms.NotifyIcon MG627Driver;
        private System.Windows.Forms.PictureBox NoFindDriver;
    }
}
