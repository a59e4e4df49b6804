/*
 * Manages saved mouse profiles: their names come from the profile database at
 * DeviceInfo.m_sDataBaseFileDir, and their XML files live in DeviceInfo.m_sXmlFolderDir. Every
 * action changes the database or the device, then calls LoadProfiles, which rebuilds the drop-down
 * so its indices match the profiles list again. Creating snapshots the owning main window's keys
 * and settings, using sends a profile's macros and settings to the mouse, and deleting refuses the
 * current profile. Creating and using also repoint DeviceInfo.m_sCurConfigFile, the file that
 * macro saves and deletes later write into.
 */
using CCWin;
using Common;
using Common.HID;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace LORVEZA.Mouse
{
    /// <summary>
    /// 配置文件管理：列出配置（标记当前配置），新建、使用、删除。Owner 为主界面。
    /// </summary>
    public class G91ConfigSetting : SkinMain
    {
        public LORVEZA.小界面.G91Message MyShowMessage;                                      //提示
        public MyXML MyXml = new MyXML();//XML操作 类
        /// <summary>
        /// 数据库中的配置文件名，与下拉框条目一一对应
        /// </summary>
        private List<string> profiles = new List<string>();
        private Label labConfig;
        private MyComoBoxEx myComConfig;
        private ImageButton btnNew;
        private ImageButton btnUse;
        private ImageButton btnDelete;
        private PictureBoxEx btnClose;
        private IContainer components = null;

        public G91ConfigSetting()
        {
            InitializeComponent();
            LoadProfiles();
        }

        /// <summary>
        /// 填充配置列表，选中并标记当前配置
        /// </summary>
        public void LoadProfiles()
        {
            profiles = MyXml.GetProfileList(DeviceInfo.m_sDataBaseFileDir);
            string current = MyXml.ReadDataBase(DeviceInfo.m_sDataBaseFileDir);
            myComConfig.Items.Clear();
            // Entries are shown without their extension, and the current one is marked, e.g.
            // 配置_2.xml appears as “配置_2 (当前)”.
            foreach (string profile in profiles)
                myComConfig.Items.Add(Path.GetFileNameWithoutExtension(profile) + (profile == current ? " (当前)" : ""));
            // IndexOf gives -1 when the current profile is not in the list, which leaves nothing
            // selected; the 使用 and 删除 handlers then return at once.
            myComConfig.SelectedIndex = profiles.IndexOf(current);
        }

        #region 新建
        /// <summary>
        /// 以主界面当前的按键与设置另存为下一个空闲的 配置_N.xml，并设为当前配置
        /// </summary>
        private void btnNew_MouseUp(object sender, MouseEventArgs e)
        {
            // Owner must be the main window; with no owner, or an owner of another form type, this
            // cast or the next member access throws.
            LORVEZA_Mouse main = (LORVEZA_Mouse)Owner;
            int number = 1;
            // Takes the lowest unused number: with 配置_1.xml and 配置_3.xml present, the loop stops
            // at 2.
            while (profiles.Contains("配置_" + number + ".xml"))
                number++;
            string name = "配置_" + number + ".xml";
            MyXml.WriteConfigDetail(Path.Combine(DeviceInfo.m_sXmlFolderDir, name), MyXml.InitConfigArray(main.MyAdvenced), main.MyMouseEntitysList);
            MyXml.CreateDataBaseXML(DeviceInfo.m_sDataBaseFileDir, name, false);
            MyXml.SetCurrentProfile(DeviceInfo.m_sDataBaseFileDir, name);
            // Repoints the shared current-file path at the new file so later macro saves and
            // deletes write into it.
            DeviceInfo.m_sCurConfigFile = Path.Combine(DeviceInfo.m_sXmlFolderDir, name);
            LoadProfiles();
        }
        #endregion

        #region 使用
        /// <summary>
        /// 选中的配置设为当前：宏（07 04、07 05）与设置写入鼠标，再重新读取宏目录与设置，主界面随之显示
        /// </summary>
        private void btnUse_MouseUp(object sender, MouseEventArgs e)
        {
            if (myComConfig.SelectedIndex < 0)
                return;
            string name = profiles[myComConfig.SelectedIndex];
            string path = Path.Combine(DeviceInfo.m_sXmlFolderDir, name);
            AdvencedSetting setting = new AdvencedSetting();
            List<NewMouseEntity> keys = new List<NewMouseEntity>();
            HIDCommonClass hid = DeviceInfo._findHidBll._myHid;
            // ReadConfig fills setting and keys from the file and returns its macros; each macro
            // goes to the mouse before the settings are written.
            foreach (KeyValuePair<MacroNameStruct, byte[]> macro in MyXml.ReadConfig(path, setting, keys))
                hid.SendMacro(macro.Key.MacroID, macro.Key.Name, macro.Value);
            WriteSettings(setting, keys);
            MyXml.SetCurrentProfile(DeviceInfo.m_sDataBaseFileDir, name);
            DeviceInfo.m_sCurConfigFile = path;
            // 宏目录读完后 HIDCommonClass 发送 15 01，主界面显示鼠标中的新设置
            hid.GetMacro();
            LoadProfiles();
        }

        /// <summary>
        /// 新固件一次写入全部设置（15 02）
        /// </summary>
        protected virtual void WriteSettings(AdvencedSetting setting, List<NewMouseEntity> keys)
        {
            // Virtual so a derived form can write settings another way; the default sends
            // everything in one SendSettings call.
            DeviceInfo._findHidBll._myHid.SendSettings(setting, keys);
        }
        #endregion

        #region 删除
        private void btnDelete_MouseUp(object sender, MouseEventArgs e)
        {
            if (myComConfig.SelectedIndex < 0)
                return;
            string name = profiles[myComConfig.SelectedIndex];
            // Compares the bare file name with the database's current entry, so only a non-current
            // profile reaches DeleteProfile.
            if (name == MyXml.ReadDataBase(DeviceInfo.m_sDataBaseFileDir))
            {
                MyShowMessage = new LORVEZA.小界面.G91Message("当前使用的配置不能删除！", 1);
                MyShowMessage.ShowDialog();
                return;
            }
            MyXml.DeleteProfile(DeviceInfo.m_sDataBaseFileDir, name);
            LoadProfiles();
        }
        #endregion

        #region 移动设置窗口
        private void G91ConfigSetting_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // On a left-button press on the form body, releases capture and sends a system
                // command to the window's own handle so the borderless form follows the drag.
                CommonClass.ReleaseCapture();
                CommonClass.SendMessage(base.Handle, 0X0112, 0xF011, 0);
            }
        }
        #endregion

        private void btnClose_MouseUp(object sender, MouseEventArgs e)
        {
            this.Close();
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
            this.labConfig = new System.Windows.Forms.Label();
            this.myComConfig = new Common.MyComoBoxEx();
            this.btnNew = new Common.ImageButton();
            this.btnUse = new Common.ImageButton();
            this.btnDelete = new Common.ImageButton();
            this.btnClose = new Common.PictureBoxEx();
            ((System.ComponentModel.ISupportInitialize)(this.btnNew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.SuspendLayout();
            // 
            // labConfig
            // 
            this.labConfig.AutoSize = true;
            this.labConfig.BackColor = System.Drawing.Color.Transparent;
            this.labConfig.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labConfig.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(248)))), ((int)(((byte)(57)))));
            this.labConfig.Location = new System.Drawing.Point(67, 45);
            this.labConfig.Name = "labConfig";
            this.labConfig.Size = new System.Drawing.Size(56, 17);
            this.labConfig.TabIndex = 0;
            this.labConfig.Text = "配置文件";
            // 
            // myComConfig
            // 
            this.myComConfig.BackColor = System.Drawing.Color.Transparent;
            this.myComConfig.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.myComConfig.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.myComConfig.ForeColor = System.Drawing.Color.White;
            this.myComConfig.Location = new System.Drawing.Point(88, 65);
            this.myComConfig.Name = "myComConfig";
            this.myComConfig.Size = new System.Drawing.Size(179, 22);
            this.myComConfig.TabIndex = 1;
            // 
            // btnNew
            // 
            this.btnNew.BackColor = System.Drawing.Color.Transparent;
            this.btnNew.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnNew.ForeColor = System.Drawing.Color.White;
            this.btnNew.HoverImage = global::LORVEZA.Properties.Resources.qtsz02;
            this.btnNew.IsSmall = true;
            this.btnNew.Location = new System.Drawing.Point(12, 130);
            this.btnNew.Name = "btnNew";
            this.btnNew.NormalImage = global::LORVEZA.Properties.Resources.qtsz02;
            this.btnNew.Size = new System.Drawing.Size(99, 32);
            this.btnNew.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnNew.TabIndex = 2;
            this.btnNew.TabStop = false;
            this.btnNew.Text = "新建";
            this.btnNew.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnNew_MouseUp);
            // 
            // btnUse
            // 
            this.btnUse.BackColor = System.Drawing.Color.Transparent;
            this.btnUse.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUse.ForeColor = System.Drawing.Color.White;
            this.btnUse.HoverImage = global::LORVEZA.Properties.Resources.qtsz02;
            this.btnUse.IsSmall = true;
            this.btnUse.Location = new System.Drawing.Point(117, 130);
            this.btnUse.Name = "btnUse";
            this.btnUse.NormalImage = global::LORVEZA.Properties.Resources.qtsz02;
            this.btnUse.Size = new System.Drawing.Size(99, 32);
            this.btnUse.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnUse.TabIndex = 3;
            this.btnUse.TabStop = false;
            this.btnUse.Text = "使用";
            this.btnUse.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnUse_MouseUp);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.HoverImage = global::LORVEZA.Properties.Resources.qtsz02;
            this.btnDelete.IsSmall = true;
            this.btnDelete.Location = new System.Drawing.Point(222, 130);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.NormalImage = global::LORVEZA.Properties.Resources.qtsz02;
            this.btnDelete.Size = new System.Drawing.Size(99, 32);
            this.btnDelete.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnDelete.TabIndex = 4;
            this.btnDelete.TabStop = false;
            this.btnDelete.Text = "删除";
            this.btnDelete.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnDelete_MouseUp);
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
            this.btnClose.TabIndex = 5;
            this.btnClose.TabStop = false;
            this.btnClose.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnClose_MouseUp);
            // 
            // G91ConfigSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::LORVEZA.Properties.Resources.NewFuction;
            this.ClientSize = new System.Drawing.Size(332, 180);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnUse);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.myComConfig);
            this.Controls.Add(this.labConfig);
            this.Name = "G91ConfigSetting";
            this.SkinBack = global::LORVEZA.Properties.Resources.NewFuction;
            this.SkinMobile = false;
            this.SkinShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "G91ConfigSetting";
            this.TopMost = true;
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.G91ConfigSetting_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.btnNew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
