/*
 * Edits keyboard macros held on the mouse, using the shared MacroNameList.myMouseMacroName as the
 * list of known IDs and names. Picking a macro sends a 07 01 request; the reply arrives through
 * the HID object's MacroDataSave event, which the constructor subscribes to and OnFormClosed
 * removes, and replies for other IDs are ignored. Recording captures key down and key up through
 * KeyPreview into a flat byte list, four bytes per step. Saving writes the macro to the mouse, the
 * name list and the current profile; deleting also resets bound keys to factory codes and rewrites
 * the settings.
 */
using CCWin;
using Common;
using Common.HID;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace LORVEZA.Mouse
{
    /// <summary>
    /// 宏编辑：新建、录制（每步4字节：1按下/2松开、虚拟键码、距上一步的毫秒数高低字节，最多15步）、保存、删除
    /// </summary>
    public class G91MacroEdit : SkinMain
    {
        public LORVEZA.小界面.G91Message MyShowMessage;                                      //提示
        /// <summary>
        /// This is the same list object the caller passed in, and deleting a macro changes its
        /// entries in place.
        /// </summary>
        public List<NewMouseEntity> MyMouseEntitysList;                                     //主界面各按键
        public AdvencedSetting MyAdvenced;                                                  //主界面设置
        public MyXML MyXml = new MyXML();//XML操作 类
        private const int MaxSteps = 15;
        /// <summary>
        /// 各按键的出厂功能码，顺序同按键列表（与主界面“默认”相同）
        /// </summary>
        private static readonly byte[] FactoryCodes = { 208, 209, 210, 212, 211, 219, 218, 213, 214 };
        private int MacroID;                                                                //编辑中的宏ID
        /// <summary>
        /// Flat step buffer holding action, key code, delay high byte and delay low byte for each
        /// step; recording always appends four bytes at a time.
        /// </summary>
        private readonly List<byte> steps = new List<byte>();
        /// <summary>
        /// Measures the gap before the next step; it is restarted whenever recording toggles and
        /// after each recorded step.
        /// </summary>
        private readonly Stopwatch sinceLastStep = new Stopwatch();
        private bool recording;
        private Label labMacro;
        private MyComoBoxEx myComMacro;
        private TextBox txtName;
        private ListBox lstSteps;
        private ImageButton btnNew;
        private ImageButton btnRecord;
        private ImageButton btnClear;
        private ImageButton btnSave;
        private ImageButton btnDelete;
        private PictureBoxEx btnClose;
        private IContainer components = null;

        public G91MacroEdit(List<NewMouseEntity> MyMouseEntitysList, AdvencedSetting MyAdvenced)
        {
            InitializeComponent();
            this.MyMouseEntitysList = MyMouseEntitysList;
            this.MyAdvenced = MyAdvenced;
            DeviceInfo._findHidBll._myHid.MacroDataSave_Event += new HIDCommonClass.MacroDataSave(MacroDataSave);
            LoadMacros();
        }

        private void LoadMacros()
        {
            myComMacro.Items.Clear();
            foreach (MacroNameStruct macro in MacroNameList.myMouseMacroName)
                myComMacro.Items.Add(macro.Name);
        }

        private void ShowMessage(string text)
        {
            MyShowMessage = new LORVEZA.小界面.G91Message(text, 1);
            MyShowMessage.ShowDialog();
        }

        #region 选择宏：从鼠标读取其步骤
        private void myComMacro_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns for -1, which occurs after 新建 or when nothing is chosen, and for any index
            // past the name list, so MacroID is left untouched.
            if (myComMacro.SelectedIndex < 0 || myComMacro.SelectedIndex >= MacroNameList.myMouseMacroName.Count)
                return;
            MacroNameStruct macro = MacroNameList.myMouseMacroName[myComMacro.SelectedIndex];
            // MacroID is set before the request goes out so that MacroDataSave accepts the
            // matching reply.
            MacroID = macro.MacroID;
            txtName.Text = macro.Name;
            ClearSteps();
            byte[] writedata = new byte[65];
            writedata[1] = 0x07;
            writedata[2] = 0x01;
            writedata[3] = (byte)MacroID;
            DeviceInfo._findHidBll._myHid.SendToDevice64(writedata);
        }

        /// <summary>
        /// 鼠标回传的宏数据
        /// </summary>
        public void MacroDataSave(ArrayList MyMacroArrayList, int MacroID)
        {
            if (MacroID != this.MacroID)
                return;
            ClearSteps();
            foreach (object data in MyMacroArrayList)
                steps.Add(Convert.ToByte(data));
            // Only whole four-byte steps are listed: with 10 bytes, steps at offsets 0 and 4 are
            // shown, and the last two bytes stay in steps without being listed.
            for (int i = 0; i + 3 < steps.Count; i += 4)
                lstSteps.Items.Add(StepText(i));
        }
        #endregion

        private string StepText(int offset)
        {
            // The delay is rebuilt from its two bytes; bytes 1, 65, 0x01, 0xF4 read as “按下 A
            // 500ms”.
            return (steps[offset] == 1 ? "按下 " : "松开 ") + (Keys)steps[offset + 1] + "  " + (steps[offset + 2] << 8 | steps[offset + 3]) + "ms";
        }

        private void ClearSteps()
        {
            steps.Clear();
            lstSteps.Items.Clear();
        }

        #region 新建、录制、清除
        /// <summary>
        /// 名字1到8个字，取最小的空闲ID（从1起）
        /// </summary>
        private void btnNew_MouseUp(object sender, MouseEventArgs e)
        {
            string name = txtName.Text.Trim();
            if (name.Length < 1 || name.Length > 8)
            {
                ShowMessage("请输入1到8个字的宏名！");
                return;
            }
            // Picks the smallest free ID from 1, so with IDs 1, 2 and 4 in use the new macro gets
            // 3; the name list only gains it when it is saved.
            int id = 1;
            while (MacroNameList.myMouseMacroName.Exists(m => m.MacroID == id))
                id++;
            MacroID = id;
            txtName.Text = name;
            // If the index changes, SelectedIndexChanged fires and returns early, so the new
            // MacroID is kept.
            myComMacro.SelectedIndex = -1;
            ClearSteps();
        }

        private void btnRecord_MouseUp(object sender, MouseEventArgs e)
        {
            recording = !recording;
            btnRecord.Text = recording ? "停止" : "录制";
            sinceLastStep.Restart();
            this.Focus();
        }

        private void btnClear_MouseUp(object sender, MouseEventArgs e)
        {
            ClearSteps();
        }

        private void G91MacroEdit_KeyDown(object sender, KeyEventArgs e)
        {
            // While recording, keys are suppressed so they never reach the focused control;
            // otherwise they pass through and AddStep ignores them.
            e.SuppressKeyPress = recording;
            AddStep(1, e.KeyCode);
        }

        private void G91MacroEdit_KeyUp(object sender, KeyEventArgs e)
        {
            e.SuppressKeyPress = recording;
            AddStep(2, e.KeyCode);
        }

        private void AddStep(byte action, Keys key)
        {
            if (!recording)
                return;
            // The check runs before adding, so the sixteenth key stops recording and is not
            // stored.
            if (steps.Count / 4 >= MaxSteps)
            {
                recording = false;
                btnRecord.Text = "录制";
                ShowMessage("宏最多15步！");
                return;
            }
            // Clamped to 0xFFFF to fit two bytes: 500 ms becomes 0x01 0xF4, and 70000 ms becomes
            // 0xFF 0xFF.
            int delay = (int)Math.Min(sinceLastStep.ElapsedMilliseconds, 0xFFFF);
            sinceLastStep.Restart();
            steps.AddRange(new byte[] { action, (byte)key, (byte)(delay >> 8), (byte)delay });
            lstSteps.Items.Add(StepText(steps.Count - 4));
        }
        #endregion

        #region 保存
        /// <summary>
        /// 写入鼠标（07 04 名字、07 05 步骤），更新宏名列表，并把记录（ID、0x00、名字字节、步骤）写入当前配置
        /// </summary>
        private void btnSave_MouseUp(object sender, MouseEventArgs e)
        {
            string name = txtName.Text.Trim();
            // MacroID is 0 until a macro is picked or 新建 is pressed, and again after a delete, so
            // saving needs one of those first.
            if (MacroID < 1 || name.Length < 1 || name.Length > 8)
            {
                ShowMessage("请输入1到8个字的宏名！");
                return;
            }
            DeviceInfo._findHidBll._myHid.SendMacro(MacroID, name, steps.ToArray());

            // Removing before adding keeps one entry per ID; a re-saved macro moves to the end of
            // the list.
            MacroNameList.myMouseMacroName.RemoveAll(m => m.MacroID == MacroID);
            MacroNameList.myMouseMacroName.Add(new MacroNameStruct { MacroID = MacroID, Name = name });
            ArrayList record = new ArrayList { (byte)MacroID, (byte)0x00 };
            record.AddRange(DeviceInfo._findHidBll._myHid.Changecode(name));
            record.AddRange(steps);
            MyXml.UpdateProfileMacro(DeviceInfo.m_sCurConfigFile, record, MacroID);
            int saved = MacroID;
            LoadMacros();
            // Reselecting fires SelectedIndexChanged, which clears the steps and asks the mouse
            // for them again.
            myComMacro.SelectedIndex = MacroNameList.myMouseMacroName.FindIndex(m => m.MacroID == saved);
        }
        #endregion

        #region 删除
        /// <summary>
        /// 删除宏（07 06）；用到它的按键恢复出厂功能，写入设置（15 02）与当前配置（去掉宏记录）后重新读取（15 01）
        /// </summary>
        private void btnDelete_MouseUp(object sender, MouseEventArgs e)
        {
            // Only a macro already in the name list can be deleted, so an unsaved new ID or 0
            // returns here.
            if (!MacroNameList.myMouseMacroName.Exists(m => m.MacroID == MacroID))
                return;
            HIDCommonClass hid = DeviceInfo._findHidBll._myHid;
            byte[] writedata = new byte[65];
            writedata[1] = 0x07;
            writedata[2] = 0x06;
            writedata[3] = (byte)MacroID;
            hid.SendToDevice64(writedata);
            MacroNameList.myMouseMacroName.RemoveAll(m => m.MacroID == MacroID);
            // Bounded by both lengths, so only keys that have a factory code are checked and
            // reset.
            for (int i = 0; i < MyMouseEntitysList.Count && i < FactoryCodes.Length; i++)
            {
                NewMouseEntity key = MyMouseEntitysList[i];
                // Keys with a USBID of 253 or above whose hook ID matches this macro are the ones
                // treated as bound to it.
                if (key.USBID >= 253 && key.USBHookID == MacroID)
                {
                    key.USBID = FactoryCodes[i];
                    key.USBHookID = 0;
                    key.byte1 = key.byte2 = key.byte3 = 0;
                }
            }
            hid.SendSettings(MyAdvenced, MyMouseEntitysList);
            MyXml.ModifyConfig(DeviceInfo.m_sCurConfigFile, MyMouseEntitysList, MyAdvenced);
            MyXml.DeleteProfileMacro(DeviceInfo.m_sCurConfigFile, MacroID);
            // Settings go to the mouse first, then the profile file is updated and its macro
            // record dropped, and finally the settings are read back from the mouse.
            hid.ReadSettings();
            MacroID = 0;
            txtName.Text = string.Empty;
            ClearSteps();
            LoadMacros();
        }
        #endregion

        private void G91MacroEdit_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                CommonClass.ReleaseCapture();
                CommonClass.SendMessage(base.Handle, 0X0112, 0xF011, 0);
            }
        }

        private void btnClose_MouseUp(object sender, MouseEventArgs e)
        {
            this.Close();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // A new delegate with the same target and method removes the constructor's
            // subscription, so a closed form no longer receives replies.
            DeviceInfo._findHidBll._myHid.MacroDataSave_Event -= new HIDCommonClass.MacroDataSave(MacroDataSave);
            base.OnFormClosed(e);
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
            this.labMacro = new System.Windows.Forms.Label();
            this.myComMacro = new Common.MyComoBoxEx();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lstSteps = new System.Windows.Forms.ListBox();
            this.btnNew = new Common.ImageButton();
            this.btnRecord = new Common.ImageButton();
            this.btnClear = new Common.ImageButton();
            this.btnSave = new Common.ImageButton();
            this.btnDelete = new Common.ImageButton();
            this.btnClose = new Common.PictureBoxEx();
            this.SuspendLayout();
            // 
            // labMacro
            // 
            this.labMacro.AutoSize = true;
            this.labMacro.BackColor = System.Drawing.Color.Transparent;
            this.labMacro.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labMacro.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(248)))), ((int)(((byte)(57)))));
            this.labMacro.Location = new System.Drawing.Point(30, 40);
            this.labMacro.Name = "labMacro";
            this.labMacro.Text = "宏列表";
            // 
            // myComMacro
            // 
            this.myComMacro.BackColor = System.Drawing.Color.Transparent;
            this.myComMacro.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.myComMacro.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.myComMacro.ForeColor = System.Drawing.Color.White;
            this.myComMacro.Location = new System.Drawing.Point(30, 62);
            this.myComMacro.Name = "myComMacro";
            this.myComMacro.Size = new System.Drawing.Size(150, 22);
            this.myComMacro.TabIndex = 0;
            this.myComMacro.SelectedIndexChanged += new System.EventHandler(this.myComMacro_SelectedIndexChanged);
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.txtName.ForeColor = System.Drawing.Color.White;
            this.txtName.Location = new System.Drawing.Point(30, 95);
            this.txtName.MaxLength = 8;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(150, 21);
            this.txtName.TabIndex = 1;
            // 
            // lstSteps
            // 
            this.lstSteps.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.lstSteps.ForeColor = System.Drawing.Color.White;
            this.lstSteps.Location = new System.Drawing.Point(30, 128);
            this.lstSteps.Name = "lstSteps";
            this.lstSteps.Size = new System.Drawing.Size(150, 250);
            this.lstSteps.TabIndex = 2;
            this.lstSteps.TabStop = false;
            // 
            // btnNew
            // 
            this.btnNew.BackColor = System.Drawing.Color.Transparent;
            this.btnNew.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnNew.ForeColor = System.Drawing.Color.White;
            this.btnNew.HoverImage = global::LORVEZA.Properties.Resources.qtsz02;
            this.btnNew.Location = new System.Drawing.Point(205, 62);
            this.btnNew.Name = "btnNew";
            this.btnNew.NormalImage = global::LORVEZA.Properties.Resources.qtsz02;
            this.btnNew.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnNew.Text = "新建";
            this.btnNew.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnNew_MouseUp);
            // 
            // btnRecord
            // 
            this.btnRecord.BackColor = System.Drawing.Color.Transparent;
            this.btnRecord.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRecord.ForeColor = System.Drawing.Color.White;
            this.btnRecord.HoverImage = global::LORVEZA.Properties.Resources.qtsz02;
            this.btnRecord.Location = new System.Drawing.Point(205, 107);
            this.btnRecord.Name = "btnRecord";
            this.btnRecord.NormalImage = global::LORVEZA.Properties.Resources.qtsz02;
            this.btnRecord.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnRecord.Text = "录制";
            this.btnRecord.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnRecord_MouseUp);
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.Transparent;
            this.btnClear.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClear.ForeColor = System.Drawing.Color.White;
            this.btnClear.HoverImage = global::LORVEZA.Properties.Resources.qtsz02;
            this.btnClear.Location = new System.Drawing.Point(205, 152);
            this.btnClear.Name = "btnClear";
            this.btnClear.NormalImage = global::LORVEZA.Properties.Resources.qtsz02;
            this.btnClear.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnClear.Text = "清除";
            this.btnClear.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnClear_MouseUp);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.HoverImage = global::LORVEZA.Properties.Resources.qtsz02;
            this.btnSave.Location = new System.Drawing.Point(205, 197);
            this.btnSave.Name = "btnSave";
            this.btnSave.NormalImage = global::LORVEZA.Properties.Resources.qtsz02;
            this.btnSave.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnSave.Text = "保存";
            this.btnSave.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnSave_MouseUp);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.HoverImage = global::LORVEZA.Properties.Resources.qtsz02;
            this.btnDelete.Location = new System.Drawing.Point(205, 242);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.NormalImage = global::LORVEZA.Properties.Resources.qtsz02;
            this.btnDelete.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnDelete.Text = "删除";
            this.btnDelete.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnDelete_MouseUp);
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
            // G91MacroEdit
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(332, 400);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnRecord);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.lstSteps);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.myComMacro);
            this.Controls.Add(this.labMacro);
            this.KeyPreview = true;
            this.Name = "G91MacroEdit";
            this.SkinBack = global::LORVEZA.Properties.Resources.NewFuction;
            this.SkinMobile = false;
            this.SkinShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "G91MacroEdit";
            this.TopMost = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.G91MacroEdit_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.G91MacroEdit_KeyUp);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.G91MacroEdit_MouseDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
