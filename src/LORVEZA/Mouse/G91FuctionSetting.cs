/*
 * A skinned dialog that picks the function code for one mouse button and writes it into a
 * NewMouseEntity that the caller passes in, editing that object in place. Five combo boxes each
 * carry a group number in their Tag: mouse, hotkey, extra, multimedia and macro. A sixth mode
 * combo is shown only for macros. Each handled selection goes through FindMouseFuction, which
 * turns a group and item index into a byte code kept in ID and zeroes byte1 to byte3. FuctionClass
 * and FuctionIDToSelectIndex run that mapping backwards to preselect the stored code. OK writes
 * USBID, plus the macro hook for codes 253 to 255, and raises MouseEntity_event. Cancel and the
 * close button restore the bytes saved at opening.
 */
using CCWin;
using Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LORVEZA.Mouse
{
    public class G91FuctionSetting : SkinMain
    {
        public int ID;//映射功能值
        /// <summary>
        /// Set as a side effect of FindMouseFuction case 4 (looked up by macro name) or of
        /// FuctionIDToSelectIndex (copied from USBHookID); btnOk_MouseUp stores it only when ID is
        /// 253, 254 or 255.
        /// </summary>
        public int MacroID = 0;//所选宏的ID
        public MyXML MyXml = new MyXML();//XML操作 类
        /// <summary>
        /// The constructor replaces this default with the caller's object, so every write below
        /// lands on the entity the caller holds.
        /// </summary>
        public NewMouseEntity MyMouseEntity = new NewMouseEntity();//设置鼠标设置文件类
        /// <summary>
        /// byte1 to byte3 as the dialog opened with them. The combo handlers zero them on the
        /// shared entity, and Cancel puts them back.
        /// </summary>
        private byte[] OpenedBytes;
        private Label labMouse;
        private Label labHot;
        private Label labNew;
        private Label labPlay;
        private Label labMacro;
        private MyComoBoxEx myComMouse;
        private MyComoBoxEx myComHot;
        private MyComoBoxEx myComNew;
        private MyComoBoxEx myComPlay;
        private MyComoBoxEx myComMacro;
        private ImageButton btnCanel;
        private ImageButton btnOk;
        private PictureBoxEx btnClose;
        /// <summary>
        /// Tag "5" routes its selections to the mode branch of FindMouseFuction; it stays hidden
        /// unless a macro is chosen or loaded.
        /// </summary>
        private MyComoBoxEx myComMode;
        private Label labMode;
        private IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first because every later step uses its controls.
        /// InitCombox must fill the lists before InitEntityToComBox sets SelectedIndex on them.
        /// OpenedBytes is taken before InitEntityToComBox because preselecting an entry fires a
        /// combo handler that zeroes byte1 to byte3.
        /// </summary>
        public G91FuctionSetting(NewMouseEntity MouseEntity)
        {
            InitializeComponent();               
            MyMouseEntity = MouseEntity;
            OpenedBytes = new byte[] { MouseEntity.byte1, MouseEntity.byte2, MouseEntity.byte3 };
            InitFont();
            FontSetting();
            InitCombox();
            InitEntityToComBox();
        }

        /// <summary>
        /// Each caption index sits just before the range its combo reads in InitCombox (112 before
        /// 113 to 125, 126 before 127 to 135, and so on), so the language table keeps a header
        /// followed by its items.
        /// </summary>
        public void InitFont()
        {
            labMouse.Text = MyXML.liCurrentLan[112];
            labHot.Text = MyXML.liCurrentLan[126];
            labNew.Text = MyXML.liCurrentLan[136];
            labPlay.Text = MyXML.liCurrentLan[153];
            labMacro.Text = MyXML.liCurrentLan[167];           
        }

        #region 更改字体
        /// <summary>
        /// Overrides the designer fonts at run time; labMode keeps the font set in
        /// InitializeComponent.
        /// </summary>
        public void FontSetting()
        {
            string fontName = "微软雅黑";
            labMouse.Font = new Font(fontName, 9, FontStyle.Bold);
            labHot.Font = new Font(fontName, 9, FontStyle.Bold);
            labNew.Font = new Font(fontName, 9, FontStyle.Bold);
            labPlay.Font = new Font(fontName, 9, FontStyle.Bold);
            labMacro.Font = new Font(fontName, 9, FontStyle.Bold);
            myComMouse.Font = new Font(fontName, 9, FontStyle.Regular);
            myComHot.Font = new Font(fontName, 9, FontStyle.Regular);
            myComNew.Font = new Font(fontName, 9, FontStyle.Regular);
            myComPlay.Font = new Font(fontName, 9, FontStyle.Regular);
            myComMacro.Font = new Font(fontName, 9, FontStyle.Regular);
            myComMode.Font = new Font(fontName, 9, FontStyle.Regular);
        }
        #endregion

        #region 填充控件
        /// <summary>
        /// 下拉菜单combox 填充数据
        /// </summary>
        public void InitCombox()
        {
            // Item counts here must match the index cases in FindMouseFuction. Mouse gets 13 table
            // entries plus the appended DPI item, giving 14 (indexes 0 to 13). Hotkey gets 9,
            // extra 16 and multimedia 13.
            myComMode.Visible = false;
            labMode.Visible = false;
            myComMouse.Items.Clear();
            for (int i = 113; i < 126; i++)
            {
                myComMouse.Items.Add(MyXML.liCurrentLan[i]);
            }
            myComMouse.Items.Add("DPI循环");
            myComHot.Items.Clear();
            for (int i = 127; i < 136; i++)
            {
                myComHot.Items.Add(MyXML.liCurrentLan[i]);
            }
            myComNew.Items.Clear();
            for (int i = 137; i < 153; i++)
            {
                myComNew.Items.Add(MyXML.liCurrentLan[i]);
            }
            myComPlay.Items.Clear();
            for (int i = 154; i < 167; i++)
            {
                myComPlay.Items.Add(MyXML.liCurrentLan[i]);
            }
            // The drop-down height grows by 20 per macro name, so 3 macros give 60; with no macros
            // it is set to 1.
            if(MacroNameList.myMouseMacroName.Count>0)
            {
                myComMacro.Items.Clear();
                myComMacro.DropDownHeight = MacroNameList.myMouseMacroName.Count * 20;
                for (int i = 0; i < MacroNameList.myMouseMacroName.Count; i++)
                {
                    myComMacro.Items.Add(MacroNameList.myMouseMacroName[i].Name);
                }
            }
            else
            {
                myComMacro.DropDownHeight=1;
            }
            //填充模式下拉菜单 
            myComMode.Items.Clear();
            myComMode.Items.AddRange(new string[] { "默认模式", "循环模式", "火力模式" });
            // Setting index 0 here fires myComMode_SelectedIndexChanged, but the mode combo was
            // just hidden, so its Visible guard makes the handler return without touching ID or
            // the bytes.
            myComMode.SelectedIndex = 0;
        }

        /// <summary>
        /// 对应的键值显示到combox上
        /// </summary>
        public void InitEntityToComBox()
        {
            // ID starts as the stored code, but selecting an entry below fires that combo's
            // handler, which overwrites ID through FindMouseFuction. For a listed code the round
            // trip gives the same number back: 180 gives group 3, index 1, and then 180 again.
            ID = MyMouseEntity.USBID;//读取设置值           
            // Codes that FuctionClass does not list fall to group 0, and FuctionIDToSelectIndex
            // gives them index 0, so the first mouse entry is selected.
            switch (FuctionClass(ID))
            {
                case 0:
                    myComMouse.SelectedIndex = FuctionIDToSelectIndex(ID);
                    break;
                case 1:
                    myComHot.SelectedIndex = FuctionIDToSelectIndex(ID);
                    break;
                case 2:
                    myComNew.SelectedIndex = FuctionIDToSelectIndex(ID);
                    break;
                case 3:
                    myComPlay.SelectedIndex = FuctionIDToSelectIndex(ID);
                    break;
                case 4:
                    myComMode.Visible = true;
                    labMode.Visible = true;
                    // Selecting the macro runs FindMouseFuction case 4, which zeroes byte1 and
                    // resets the mode to 0. The cases below then put byte1 back from USBHookID and
                    // restore the stored mode. The mode handler does not act before the dialog is
                    // shown, so ID then gets the stored code back here.
                    myComMacro.SelectedIndex = FuctionIDToSelectIndex(ID);
                    // Inverse of the mode branch (case 5) in FindMouseFuction: 255 maps to mode
                    // index 0, 254 to index 1 and 253 to index 2.
                    switch (MyMouseEntity.USBID)
                    {
                        case 255:
                            MyMouseEntity.byte1 = MyMouseEntity.USBHookID;
                            myComMode.SelectedIndex = 0;
                            break;
                        case 253:
                            MyMouseEntity.byte1 = MyMouseEntity.USBHookID;
                            myComMode.SelectedIndex = 2;
                            break;
                        case 254:
                            MyMouseEntity.byte1 = MyMouseEntity.USBHookID;
                            myComMode.SelectedIndex = 1;
                            break;
                    }
                    ID = MyMouseEntity.USBID;
                    break;
            }
        }
        #endregion

        #region 检测是否有选择 显示设置的dpi值       
        /// <summary>
        /// 选择最后返回设置选择的值
        /// </summary>
        public event FunctionFlag MouseEntity_event;
        /// <summary>
        /// Closing here passes only through this handler; the caller receives the result through
        /// MouseEntity_event rather than a dialog result.
        /// </summary>
        private void btnOk_MouseUp(object sender, MouseEventArgs e)
        {
            if (MyMouseEntity != null)
            {
                // ID always comes from the mapping tables or from the stored code, so it fits in a
                // byte. If the stored code was 197, 198 or 199 and the user changed nothing, no
                // handler ran and byte1 to byte3 still hold their opening values.
                MyMouseEntity.USBID = (byte)ID;
                switch (MyMouseEntity.USBID)
                {
                    case 253:
                    case 254:
                    case 255:
                        // For an unchanged macro code, MacroID still equals the USBHookID read
                        // when the dialog opened, so the hook is written back as it was. A newly
                        // picked macro writes its own ID into both fields.
                        MyMouseEntity.USBHookID = (byte)MacroID;
                        MyMouseEntity.byte1 = (byte)MacroID;
                        break;
                }
                // The handler gets the same object the dialog was built with, so the caller sees
                // the new USBID and bytes on its own reference.
                this.MouseEntity_event(MyMouseEntity);
                this.Close();
            }
        }

        /// <summary>
        /// 鼠标combox 选择变化事件
        /// </summary>     
        private void myComMouse_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Setting a sibling's SelectedIndex to -1 fires that sibling's handler too. This -1
            // check is what makes those nested calls return at once instead of recomputing ID.
            if (myComMouse.SelectedIndex != -1)
            {
                // Clearing the other combos keeps only one group selected, so ID always belongs to
                // the combo the user last touched. Invalidate asks the owner-drawn combos to
                // repaint their now-empty state.
                myComHot.SelectedIndex = -1;               
                myComNew.SelectedIndex = -1;
                myComPlay.SelectedIndex = -1;
                myComMacro.SelectedIndex = -1;
                myComHot.Invalidate();
                myComNew.Invalidate();
                myComPlay.Invalidate();
                myComMacro.Invalidate();
                // Any non-macro choice hides the mode controls, since a mode applies only to codes
                // 253 to 255.
                myComMode.Visible = false;
                labMode.Visible = false;
                // The Tag string "0" is parsed to group 0. For example, the appended DPI item at
                // index 13 gives code 221.
                ID = FindMouseFuction((sender as MyComoBoxEx).SelectedIndex, Convert.ToInt16((sender as MyComoBoxEx).Tag));
            }
        }

        /// <summary>
        /// 热键combox 选择变化事件
        /// </summary>
        private void myComHot_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same pattern with Tag "1"; the hotkey codes are not in list order, so index 4 gives
            // 235.
            if (myComHot.SelectedIndex != -1)
            {
                myComMouse.SelectedIndex = -1;               
                myComNew.SelectedIndex = -1;
                myComPlay.SelectedIndex = -1;
                myComMacro.SelectedIndex = -1;
                myComMouse.Invalidate();               
                myComNew.Invalidate();
                myComPlay.Invalidate();
                myComMacro.Invalidate();
                myComMode.Visible = false;
                labMode.Visible = false;
                ID = FindMouseFuction((sender as MyComoBoxEx).SelectedIndex, Convert.ToInt16((sender as MyComoBoxEx).Tag));
            }
        }

        /// <summary>
        /// 附加功能combox 选择变化事件
        /// </summary>
        private void myComNew_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same pattern with Tag "2"; for example, index 5 gives 183.
            if (myComNew.SelectedIndex != -1)
            {
                myComMouse.SelectedIndex = -1;
                myComHot.SelectedIndex = -1;                
                myComPlay.SelectedIndex = -1;
                myComMacro.SelectedIndex = -1;
                myComMouse.Invalidate();
                myComHot.Invalidate();               
                myComPlay.Invalidate();
                myComMacro.Invalidate();
                myComMode.Visible = false;
                labMode.Visible = false;
                ID = FindMouseFuction((sender as MyComoBoxEx).SelectedIndex, Convert.ToInt16((sender as MyComoBoxEx).Tag));
            }
        }

        /// <summary>
        /// 多媒体功能combox 选择变化事件
        /// </summary>
        private void myComPlay_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same pattern with Tag "3"; for example, index 10 gives 202.
            if (myComPlay.SelectedIndex != -1)
            {
                myComMouse.SelectedIndex = -1;
                myComHot.SelectedIndex = -1;
                myComMacro.SelectedIndex = -1;
                myComNew.SelectedIndex = -1;
                myComMouse.Invalidate();
                myComHot.Invalidate();
                myComMacro.Invalidate();
                myComNew.Invalidate();
                myComMode.Visible = false;
                labMode.Visible = false;
                ID = FindMouseFuction((sender as MyComoBoxEx).SelectedIndex, Convert.ToInt16((sender as MyComoBoxEx).Tag));
            }
        }

        /// <summary>
        /// 宏功能combox 选择变化事件
        /// </summary>
        private void myComMacro_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Unlike the other handlers, this one leaves the mode controls alone;
            // myComMacro_DropDownClosed shows them once a macro is chosen. Picking a macro resets
            // the mode to its first item and yields 255.
            if (myComMacro.SelectedIndex != -1)
            {
                myComMouse.SelectedIndex = -1;
                myComHot.SelectedIndex = -1;               
                myComPlay.SelectedIndex = -1;
                myComNew.SelectedIndex = -1;
                myComMouse.Invalidate();
                myComHot.Invalidate();
                myComPlay.Invalidate();
                myComNew.Invalidate();               
                ID = FindMouseFuction((sender as MyComoBoxEx).SelectedIndex, Convert.ToInt16((sender as MyComoBoxEx).Tag));
            }
        }
        #endregion

        #region 移动设置窗口
        /// <summary>
        /// 鼠标左键移动窗口
        /// </summary>
        private void NewMouseFunction_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // ReleaseCapture runs first, so the WM_SYSCOMMAND (0x0112) sent next to the form's
                // own handle acts on the still-pressed left button. Other buttons are ignored.
                if (e.Button == MouseButtons.Left)
                {
                    CommonClass.ReleaseCapture();
                    CommonClass.SendMessage(base.Handle, 0X0112, 0xF011, 0);
                }
            }
            catch (Exception ex)
            {
                // Any exception from the native calls closes the dialog without raising
                // MouseEntity_event.
                this.Close();
            }
        }
        #endregion        

        private void btnClose_MouseUp(object sender, MouseEventArgs e)
        {
            // The close button behaves exactly like Cancel.
            Cancel();
        }
        #region  取消
        private void btnCanel_MouseUp(object sender, MouseEventArgs e)
        {
            Cancel();
        }

        /// <summary>
        /// USBID is written only on OK, so here it still holds the code the dialog opened with.
        /// byte1 to byte3 get back the values the dialog opened with, which undoes the zeroing done
        /// by the combo handlers. For macro codes byte1 is USBHookID.
        /// </summary>
        public void Cancel()
        {
            // USBHookID is never changed by the combo handlers, only by OK, so reading it here
            // gives the value from before the dialog opened.
            MyMouseEntity.byte1 = OpenedBytes[0];
            MyMouseEntity.byte2 = OpenedBytes[1];
            MyMouseEntity.byte3 = OpenedBytes[2];
            switch (MyMouseEntity.USBID)
            {
                case 253:
                case 254:
                case 255:
                    MyMouseEntity.byte1 = MyMouseEntity.USBHookID;//赋回原来的值                        
                    break;
            }
            this.Close();
        }
        #endregion

        /// <summary>
        /// 根据Combox 选择的index 值 匹配对应的值（附加自定义功能除外）
        /// </summary>
        /// <param name="SelectIndex">Combox 选择的index值</param>
        /// <param name="tag">Combox 的Tag 标识</param>
        /// <returns></returns>
        public int FindMouseFuction(int SelectIndex, int tag)
        {
            // Stays 0 when the tag or index matches no case. That happens for an index past the
            // end of a list, or a tag outside 0 to 5.
            int functionID = 0;//获取到功能
           //鼠标默认功能为第一个默认值
            MyMouseEntity.byte1 = 0;
            MyMouseEntity.byte2 = 0;
            MyMouseEntity.byte3 = 0;
          
            // The tag comes from the combo's Tag string: 0 to 3 are the plain lists, 4 is the
            // macro list and 5 is the mode list.
            switch (tag)
            {
                case 0:
                    #region 鼠标功能对应键值
                    // Mouse codes are contiguous: index n gives 208 + n, so 0 gives 208 and 13
                    // gives 221.
                    switch (SelectIndex)
                    {
                        case 0:
                            functionID = 208;
                            break;//获取到选择的功能
                        case 1:
                            functionID = 209;
                            break;
                        case 2:
                            functionID = 210;
                            break;
                        case 3:
                            functionID = 211;
                            break;
                        case 4:
                            functionID = 212;
                            break;
                        case 5:
                            functionID = 213;
                            break;
                        case 6:
                            functionID = 214;
                            break;
                        case 7:
                            functionID = 215;
                            break;
                        case 8:
                            functionID = 216;
                            break;
                        case 9:
                            functionID = 217;
                            break;
                        case 10:
                            functionID = 218;
                            break;
                        case 11:
                            functionID = 219;
                            break;
                        case 12:
                            functionID = 220;
                            break;
                        case 13:
                            functionID = 221;
                            break;
                    }
                    #endregion
                    break;
                case 1:
                    #region 热键功能对应键值
                    // Hotkey codes are not in list order (index 0 gives 225, index 1 gives 224,
                    // index 4 gives 235). Any change here must be mirrored in FuctionClass and
                    // FuctionIDToSelectIndex.
                    switch (SelectIndex)
                    {
                        case 0:
                            functionID = 225;
                            break;//获取到选择的功能
                        case 1:
                            functionID = 224;
                            break;
                        case 2:
                            functionID = 226;
                            break;
                        case 3:
                            functionID = 227;
                            break;
                        case 4:
                            functionID = 235;
                            break;
                        case 5:
                            functionID = 228;
                            break;
                        case 6:
                            functionID = 229;
                            break;
                        case 7:
                            functionID = 230;
                            break;
                        case 8:
                            functionID = 231;
                            break;
                    }
                    #endregion
                    break;
                case 2:
                    #region  附加功能对应的值
                    // Extra-function codes come from two ranges, 183 to 191 and 232 to 239. Index
                    // 4 gives 184 and index 9 gives 189.
                    switch (SelectIndex)
                    {
                        case 0:
                            functionID = 237;
                            break;//获取到选择的功能
                        case 1:
                            functionID = 238;
                            break;
                        case 2:
                            functionID = 239;
                            break;
                        case 3:
                            functionID = 236;
                            break;
                        case 4:
                            functionID = 184;
                            break;
                        case 5:
                            functionID = 183;
                            break;
                        case 6:
                            functionID = 232;
                            break;
                        case 7:
                            functionID = 233;
                            break;
                        case 8:
                            functionID = 234;
                            break;
                        case 9:
                            functionID = 189;
                            break;
                        case 10:
                            functionID = 190;
                            break;
                        case 11:
                            functionID = 191;
                            break;
                        case 12:
                            functionID = 187;
                            break;
                        case 13:
                            functionID = 188;
                            break;
                        case 14:
                            functionID = 185;
                            break;
                        case 15:
                            functionID = 186;
                            break;
                    }
                    #endregion
                    break;
                case 3:
                    #region  多媒体功能
                    // Multimedia codes run 176 to 196 plus 202. Only these 13 are selectable; 197
                    // to 199 are recognised by FuctionClass but have no list entry.
                    switch (SelectIndex)
                    {
                        case 0:
                            functionID = 179;
                            break;//获取到选择的功能
                        case 1:
                            functionID = 180;
                            break;
                        case 2:
                            functionID = 181;
                            break;
                        case 3:
                            functionID = 182;
                            break;
                        case 4:
                            functionID = 176;
                            break;
                        case 5:
                            functionID = 177;
                            break;
                        case 6:
                            functionID = 178;
                            break;
                        case 7:
                            functionID = 192;
                            break;
                        case 8:
                            functionID = 195;
                            break;
                        case 9:
                            functionID = 196;
                            break;
                        case 10:
                            functionID = 202;
                            break;
                        case 11:
                            functionID = 193;
                            break;
                        case 12:
                            functionID = 194;
                            break;
                    }
                    #endregion
                    break;
                case 4:
                    #region 宏功能
                    //宏模式 宏ID获取     
                    MacroID = MacroNameList.myMouseMacroName.Find(macro => macro.Name == myComMacro.Text.Trim()).MacroID;
                    // Resetting the mode fires myComMode_SelectedIndexChanged when the mode combo
                    // is visible and was on another item; that nested call also returns 255. After
                    // the reset, the switch below sees index 0, so this case returns 255.
                    myComMode.SelectedIndex = 0;
                    switch (myComMode.SelectedIndex)
                    {
                        case 0:
                            functionID = 255;
                            break;
                        case 1:
                            functionID = 254;
                            break;
                        case 2:
                            functionID = 253;
                            break;
                    }
                    #endregion
                    break;
                case 5:
                    #region 宏模式
                    // Mode index 0 gives 255, 1 gives 254 and 2 gives 253. InitEntityToComBox uses
                    // the reverse of this mapping.
                    switch (SelectIndex)
                    {
                        case 0:
                            functionID = 255;
                            break;//获取到选择的功能
                        case 1:
                            functionID = 254;
                            break;
                        case 2:
                            functionID = 253;
                            break;
                    }
                    #endregion
                    break;
            }
            return functionID;
        }

        /// <summary>
        /// 根据对应的键值 识别此键值对应于那个combox 的Tag 值
        /// </summary>
        /// <param name="ID">传进的功能键值</param>
        /// <returns>返回改键值对应的的combox tag值</returns>
        public int FuctionClass(int ID)
        {
            // Codes in no case below, including 0, come back as group 0.
            int Tag = 0;
            switch (ID)
            {
                // Macro codes map to 4, the macro combo, not to the mode combo's Tag 5, so
                // InitEntityToComBox selects the macro first and sets the mode afterwards.
                case 255:
                case 253:
                case 254:
                    Tag = 4; break;              
                case 208:
                case 209:
                case 210:
                case 211:
                case 212:
                case 213:
                case 214:
                case 215:
                case 216:
                case 217:
                case 218:
                case 219:
                case 220:
                case 221:
                    Tag = 0; break;//鼠标功能
                case 224:
                case 225:
                case 226:
                case 227:
                case 228:
                case 229:
                case 230:
                case 231:
                case 235:
                    Tag = 1; break;//热键功能
                case 237:
                case 238:
                case 239:
                case 236:
                case 184:
                case 183:
                case 232:
                case 233:
                case 234:
                case 185:
                case 186:
                case 187:
                case 188:
                case 189:
                case 190:
                case 191:
                    Tag = 2; break;//附加功能
                case 176:
                case 177:
                case 178:
                case 179:
                case 180:
                case 181:
                case 182:
                case 192:
                case 193:
                case 194:
                case 195:
                case 196:
                // Codes 197 to 199 belong to the multimedia group but have no entry in its list:
                // FuctionIDToSelectIndex gives them index -1, so none is selected and ID keeps the
                // code.
                case 197:
                case 198:
                case 199:
                case 202:
                    Tag = 3; break;//多媒体功能
            }
            return Tag;
        }

        /// <summary>
        /// 将配置文件读取的功能ID 解析为对应的combox 选择index
        /// </summary>
        /// <param name="ID">ID值</param>
        /// <returns>combox index</returns>
        public int FuctionIDToSelectIndex(int ID)
        {
            // Unlisted codes get index 0. The same index recurs in every group, so the result only
            // means something together with the group from FuctionClass.
            int index = 0;
            #region 选择菜单选择index 
            switch (ID)
            {
                #region 鼠标功能 index
                // Inverse of the mouse table: code minus 208.
                case 208:
                    index = 0;
                    break;
                case 209:
                    index = 1;
                    break;
                case 210:
                    index = 2;
                    break;
                case 211:
                    index = 3;
                    break;
                case 212:
                    index = 4;
                    break;
                case 213:
                    index = 5;
                    break;
                case 214:
                    index = 6;
                    break;
                case 215:
                    index = 7;
                    break;
                case 216:
                    index = 8;
                    break;
                case 217:
                    index = 9;
                    break;
                case 218:
                    index = 10;
                    break;
                case 219:
                    index = 11;
                    break;
                case 220:
                    index = 12;
                    break;
                case 221:
                    index = 13;
                    break;
                #endregion
                #region 热键功能 index
                case 225:
                    index = 0;
                    break;
                case 224:
                    index = 1;
                    break;
                case 226:
                    index = 2;
                    break;
                case 227:
                    index = 3;
                    break;
                case 235:
                    index = 4;
                    break;
                case 228:
                    index = 5;
                    break;
                case 229:
                    index = 6;
                    break;
                case 230:
                    index = 7;
                    break;
                case 231:
                    index = 8;
                    break;
                #endregion
                #region 附加功能 index
                case 237:
                    index = 0;
                    break;
                case 238:
                    index = 1;
                    break;
                case 239:
                    index = 2;
                    break;
                case 236:
                    index = 3;
                    break;
                case 184:
                    index = 4;
                    break;
                case 183:
                    index = 5;
                    break;
                case 232:
                    index = 6;
                    break;
                case 233:
                    index = 7;
                    break;
                case 234:
                    index = 8;
                    break;
                case 189:
                    index = 9;
                    break;
                case 190:
                    index = 10;
                    break;


                case 191:
                    index = 11;
                    break;
                case 187:
                    index = 12;
                    break;
                case 188:
                    index = 13;
                    break;
                case 185:
                    index = 14;
                    break;
                case 186:
                    index = 15;
                    break;
                #endregion
                #region 多媒体功能  index
                case 179:
                    index = 0;
                    break;
                case 180:
                    index = 1;
                    break;
                case 181:
                    index = 2;
                    break;
                case 182:
                    index = 3;
                    break;
                case 176:
                    index = 4;
                    break;
                case 177:
                    index = 5;
                    break;
                case 178:
                    index = 6;
                    break;
                case 192:
                    index = 7;
                    break;
                case 195:
                    index = 8;
                    break;
                case 196:
                    index = 9;
                    break;
                case 202:
                    index = 10;
                    break;
                case 193:
                    index = 11;
                    break;
                case 194:
                    index = 12;
                    break;
                case 197:
                case 198:
                case 199:
                    index = -1;
                    break;
                #endregion                
                #region 宏功能 index
                // Besides finding the index, this branch sets MacroID from USBHookID, which is
                // what lets OK keep an unchanged macro.
                case 253:
                case 254:
                case 255:
                {
                    //宏连续执行
                    MacroID = MyMouseEntity.USBHookID;
                    string cmbMacro = MacroNameList.myMouseMacroName.Find(macro =>
                        macro.MacroID == MyMouseEntity.USBHookID).Name;
                    // FindStringExact returns -1 when the macro combo holds no item with that
                    // name, which leaves the macro combo unselected.
                    index = myComMacro.FindStringExact(cmbMacro);
                    break;
                }
                #endregion
            }
            #endregion
            return index;
        }
        #region
        /// <summary>
        /// Shows the mode controls only after a macro has actually been chosen; closing the list
        /// with nothing selected leaves them as they were.
        /// </summary>
        private void myComMacro_DropDownClosed(object sender, EventArgs e)
        {
            if (myComMacro.SelectedIndex >=0)
            {
                labMode.Visible = true;
                myComMode.Visible = true;                
            }         
        }

        private void myComMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The Visible check keeps this handler silent while InitCombox and InitEntityToComBox
            // set the mode before the form is shown, and while a non-macro group is active.
            if (myComMode.SelectedIndex >= 0 && myComMode.Visible)
            {
                // Tag "5" selects the mode branch. For example, index 2 gives 253; byte1 to byte3
                // are zeroed again.
                ID=FindMouseFuction(myComMode.SelectedIndex, Convert.ToInt16(myComMode.Tag));
                }
        }
        #endregion
        /// <summary>
        /// Disposes the designer container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The handler receives the very entity passed to the constructor, already updated.
        /// </summary>
        public delegate void FunctionFlag(NewMouseEntity MyMouseEntity);

        /// <summary>
        /// Builds and places every control and wires the events. The Tag strings "0" to "5" set
        /// here are what the handlers parse to choose a FindMouseFuction group, so renumbering them
        /// changes the codes produced.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(G91FuctionSetting));
            this.labMouse = new System.Windows.Forms.Label();
            this.labHot = new System.Windows.Forms.Label();
            this.labNew = new System.Windows.Forms.Label();
            this.labPlay = new System.Windows.Forms.Label();
            this.labMacro = new System.Windows.Forms.Label();
            this.myComMouse = new Common.MyComoBoxEx();
            this.myComHot = new Common.MyComoBoxEx();
            this.myComNew = new Common.MyComoBoxEx();
            this.myComPlay = new Common.MyComoBoxEx();
            this.myComMacro = new Common.MyComoBoxEx();
            this.btnCanel = new Common.ImageButton();
            this.btnOk = new Common.ImageButton();
            this.btnClose = new Common.PictureBoxEx();
            this.myComMode = new Common.MyComoBoxEx();
            this.labMode = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.btnCanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.SuspendLayout();
            // 
            // labMouse
            // 
            this.labMouse.AutoSize = true;
            this.labMouse.BackColor = System.Drawing.Color.Transparent;
            this.labMouse.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labMouse.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(248)))), ((int)(((byte)(57)))));
            this.labMouse.Location = new System.Drawing.Point(67, 45);
            this.labMouse.Name = "labMouse";
            this.labMouse.Size = new System.Drawing.Size(56, 17);
            this.labMouse.TabIndex = 0;
            this.labMouse.Text = "鼠标功能";
            // 
            // labHot
            // 
            this.labHot.AutoSize = true;
            this.labHot.BackColor = System.Drawing.Color.Transparent;
            this.labHot.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labHot.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(248)))), ((int)(((byte)(57)))));
            this.labHot.Location = new System.Drawing.Point(67, 104);
            this.labHot.Name = "labHot";
            this.labHot.Size = new System.Drawing.Size(56, 17);
            this.labHot.TabIndex = 1;
            this.labHot.Text = "热键功能";
            // 
            // labNew
            // 
            this.labNew.AutoSize = true;
            this.labNew.BackColor = System.Drawing.Color.Transparent;
            this.labNew.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labNew.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(248)))), ((int)(((byte)(57)))));
            this.labNew.Location = new System.Drawing.Point(67, 163);
            this.labNew.Name = "labNew";
            this.labNew.Size = new System.Drawing.Size(56, 17);
            this.labNew.TabIndex = 2;
            this.labNew.Text = "附加功能";
            // 
            // labPlay
            // 
            this.labPlay.AutoSize = true;
            this.labPlay.BackColor = System.Drawing.Color.Transparent;
            this.labPlay.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labPlay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(248)))), ((int)(((byte)(57)))));
            this.labPlay.Location = new System.Drawing.Point(55, 222);
            this.labPlay.Name = "labPlay";
            this.labPlay.Size = new System.Drawing.Size(68, 17);
            this.labPlay.TabIndex = 3;
            this.labPlay.Text = "多媒体功能";
            // 
            // labMacro
            // 
            this.labMacro.AutoSize = true;
            this.labMacro.BackColor = System.Drawing.Color.Transparent;
            this.labMacro.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labMacro.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(248)))), ((int)(((byte)(57)))));
            this.labMacro.Location = new System.Drawing.Point(79, 281);
            this.labMacro.Name = "labMacro";
            this.labMacro.Size = new System.Drawing.Size(44, 17);
            this.labMacro.TabIndex = 4;
            this.labMacro.Text = "宏功能";
            // 
            // myComMouse
            // 
            this.myComMouse.BackColor = System.Drawing.Color.Transparent;
            this.myComMouse.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.myComMouse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.myComMouse.ForeColor = System.Drawing.Color.White;
            this.myComMouse.FormattingEnabled = true;
            this.myComMouse.Location = new System.Drawing.Point(88, 65);
            this.myComMouse.Name = "myComMouse";
            this.myComMouse.Size = new System.Drawing.Size(179, 22);
            this.myComMouse.TabIndex = 5;
            this.myComMouse.Tag = "0";
            this.myComMouse.SelectedIndexChanged += new System.EventHandler(this.myComMouse_SelectedIndexChanged);
            // 
            // myComHot
            // 
            this.myComHot.BackColor = System.Drawing.Color.Transparent;
            this.myComHot.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.myComHot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.myComHot.ForeColor = System.Drawing.Color.White;
            this.myComHot.FormattingEnabled = true;
            this.myComHot.Location = new System.Drawing.Point(88, 124);
            this.myComHot.Name = "myComHot";
            this.myComHot.Size = new System.Drawing.Size(179, 22);
            this.myComHot.TabIndex = 6;
            this.myComHot.Tag = "1";
            this.myComHot.SelectedIndexChanged += new System.EventHandler(this.myComHot_SelectedIndexChanged);
            // 
            // myComNew
            // 
            this.myComNew.BackColor = System.Drawing.Color.Transparent;
            this.myComNew.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.myComNew.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.myComNew.ForeColor = System.Drawing.Color.White;
            this.myComNew.FormattingEnabled = true;
            this.myComNew.Location = new System.Drawing.Point(88, 183);
            this.myComNew.Name = "myComNew";
            this.myComNew.Size = new System.Drawing.Size(179, 22);
            this.myComNew.TabIndex = 7;
            this.myComNew.Tag = "2";
            this.myComNew.SelectedIndexChanged += new System.EventHandler(this.myComNew_SelectedIndexChanged);
            // 
            // myComPlay
            // 
            this.myComPlay.BackColor = System.Drawing.Color.Transparent;
            this.myComPlay.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.myComPlay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.myComPlay.ForeColor = System.Drawing.Color.White;
            this.myComPlay.FormattingEnabled = true;
            this.myComPlay.Location = new System.Drawing.Point(88, 242);
            this.myComPlay.Name = "myComPlay";
            this.myComPlay.Size = new System.Drawing.Size(179, 22);
            this.myComPlay.TabIndex = 8;
            this.myComPlay.Tag = "3";
            this.myComPlay.SelectedIndexChanged += new System.EventHandler(this.myComPlay_SelectedIndexChanged);
            // 
            // myComMacro
            // 
            this.myComMacro.BackColor = System.Drawing.Color.Transparent;
            this.myComMacro.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.myComMacro.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.myComMacro.ForeColor = System.Drawing.Color.White;
            this.myComMacro.FormattingEnabled = true;
            this.myComMacro.Location = new System.Drawing.Point(88, 301);
            this.myComMacro.Name = "myComMacro";
            this.myComMacro.Size = new System.Drawing.Size(179, 22);
            this.myComMacro.TabIndex = 9;
            this.myComMacro.Tag = "4";
            this.myComMacro.SelectedIndexChanged += new System.EventHandler(this.myComMacro_SelectedIndexChanged);
            this.myComMacro.DropDownClosed += new System.EventHandler(this.myComMacro_DropDownClosed);
            // 
            // btnCanel
            // 
            this.btnCanel.action = 0;
            this.btnCanel.BackColor = System.Drawing.Color.Transparent;
            this.btnCanel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCanel.DownImage = null;
            this.btnCanel.flag = 0;
            this.btnCanel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCanel.ForeColor = System.Drawing.Color.White;
            this.btnCanel.HoverImage = ((System.Drawing.Image)(resources.GetObject("btnCanel.HoverImage")));
            this.btnCanel.id = 0;
            this.btnCanel.IsSmall = true;
            this.btnCanel.Location = new System.Drawing.Point(136, 409);
            this.btnCanel.Name = "btnCanel";
            this.btnCanel.NormalImage = global::LORVEZA.Properties.Resources.qtsz02;
            this.btnCanel.Size = new System.Drawing.Size(99, 32);
            this.btnCanel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnCanel.TabIndex = 10;
            this.btnCanel.TabStop = false;
            this.btnCanel.temptag = ((byte)(0));
            this.btnCanel.Text = "取消";
            this.btnCanel.ToolTipText = null;
            this.btnCanel.value = 1;
            this.btnCanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnCanel_MouseUp);
            // 
            // btnOk
            // 
            this.btnOk.action = 0;
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOk.DownImage = null;
            this.btnOk.flag = 0;
            this.btnOk.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.HoverImage = ((System.Drawing.Image)(resources.GetObject("btnOk.HoverImage")));
            this.btnOk.id = 0;
            this.btnOk.IsSmall = true;
            this.btnOk.Location = new System.Drawing.Point(216, 409);
            this.btnOk.Name = "btnOk";
            this.btnOk.NormalImage = global::LORVEZA.Properties.Resources.qtsz02;
            this.btnOk.Size = new System.Drawing.Size(99, 32);
            this.btnOk.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnOk.TabIndex = 11;
            this.btnOk.TabStop = false;
            this.btnOk.temptag = ((byte)(0));
            this.btnOk.Text = "确认";
            this.btnOk.ToolTipText = null;
            this.btnOk.value = 0;
            this.btnOk.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnOk_MouseUp);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.DownImage = null;
            this.btnClose.HoverBackColor = System.Drawing.Color.Empty;
            this.btnClose.HoverImage = global::LORVEZA.Properties.Resources.bu05;
            this.btnClose.Image = global::LORVEZA.Properties.Resources.bu05_1;
            this.btnClose.IsSmall = false;
            this.btnClose.LeaveBackColor = System.Drawing.Color.Empty;
            this.btnClose.Location = new System.Drawing.Point(301, 31);
            this.btnClose.Name = "btnClose";
            this.btnClose.NormalImage = global::LORVEZA.Properties.Resources.bu05_1;
            this.btnClose.Size = new System.Drawing.Size(22, 23);
            this.btnClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnClose.TabIndex = 93;
            this.btnClose.TabStop = false;
            this.btnClose.ToolTipText = null;
            this.btnClose.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnClose_MouseUp);
            // 
            // myComMode
            // 
            this.myComMode.BackColor = System.Drawing.Color.Transparent;
            this.myComMode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.myComMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.myComMode.ForeColor = System.Drawing.Color.White;
            this.myComMode.FormattingEnabled = true;
            this.myComMode.Location = new System.Drawing.Point(87, 360);
            this.myComMode.Name = "myComMode";
            this.myComMode.Size = new System.Drawing.Size(179, 22);
            this.myComMode.TabIndex = 95;
            this.myComMode.Tag = "5";
            this.myComMode.SelectedIndexChanged += new System.EventHandler(this.myComMode_SelectedIndexChanged);
            // 
            // labMode
            // 
            this.labMode.AutoSize = true;
            this.labMode.BackColor = System.Drawing.Color.Transparent;
            this.labMode.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labMode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(248)))), ((int)(((byte)(57)))));
            this.labMode.Location = new System.Drawing.Point(79, 340);
            this.labMode.Name = "labMode";
            this.labMode.Size = new System.Drawing.Size(44, 17);
            this.labMode.TabIndex = 94;
            this.labMode.Text = "宏模式";
            // 
            // G91FuctionSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::LORVEZA.Properties.Resources.NewFuction;
            this.ClientSize = new System.Drawing.Size(332, 448);
            this.Controls.Add(this.myComMode);
            this.Controls.Add(this.labMode);
            this.Controls.Add(this.btnCanel);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.myComMacro);
            this.Controls.Add(this.myComPlay);
            this.Controls.Add(this.myComNew);
            this.Controls.Add(this.myComHot);
            this.Controls.Add(this.myComMouse);
            this.Controls.Add(this.labMacro);
            this.Controls.Add(this.labPlay);
            this.Controls.Add(this.labNew);
            this.Controls.Add(this.labHot);
            this.Controls.Add(this.labMouse);
            this.Name = "G91FuctionSetting";
            this.SkinBack = global::LORVEZA.Properties.Resources.NewFuction;
            this.SkinMobile = false;
            this.SkinShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "NewMouseFunction";
            this.TopMost = true;
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.NewMouseFunction_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.btnCanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
