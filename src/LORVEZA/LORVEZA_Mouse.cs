/*
 * Main window of a mouse configuration tool that stays in the tray. It reads DPI, lighting and
 * button assignments from the HID layer, shows them, lets the user edit them and writes them back.
 * The HID layer calls in through three callbacks: InitEvent on device state changes,
 * SynchronizationMouse, which parses the settings buffer into MyAdvenced and MyMouseEntitysList,
 * and DPIStateEvent on level switches. Apply_MouseClick packs those two objects into one 65-byte
 * packet laid out like that buffer and saves them to the current XML config. Macro names are
 * fetched one at a time by a SynchronizationMacro / _myHid_MacroSave_event chain indexed by
 * OffsetIndex.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using LORVEZA.Mouse;
using AutoUpdate;
using AutoUpdateServer;
using Common;
using System.Threading;
using FL600;
using Common.HID;
using LORVEZA.小界面;

namespace LORVEZA
{
    public partial class LORVEZA_Mouse : Form
    {
        /// <summary>
        /// Win32 SystemParametersInfo action 0x68 (SPI_GETWHEELSCROLLLINES); SetComputerData adds 1
        /// to get the matching set action 0x69.
        /// </summary>
        public const int SPI_GETWHEELSCROLLLINES = 0x0068;  //104滚动条
        /// <summary>
        /// SPIF_UPDATEINIFILE | SPIF_SENDCHANGE: a setting changed through SystemParametersInfo is
        /// written to the user profile and the change is broadcast to running programs.
        /// </summary>
        public const int SPIF_TELLALL = 0x0002 | 0x0001;   //更新所有已登录用户的用户配置文件
        /// <summary>
        /// Driver version placed in the labVer text that InitEvent builds, for example "驱动V1.3
        /// ,FW1.2.3".
        /// </summary>
        public string DrVer = "1.3";
        /// <summary>
        /// Set true in MainForm_Load and cleared only by the Stop device state. While it is true,
        /// InitEvent ignores the One state, so that state is acted on only after a Stop has been
        /// seen.
        /// </summary>
        public bool IsUpdateDelay;
        /// <summary>
        /// Position in MacroNameList.myMouseMacroName of the next macro to request. InitEvent
        /// resets it to 0 and _myHid_MacroSave_event advances it. SynchronizationMacro compares it
        /// with the list count to end the chain.
        /// </summary>
        public int OffsetIndex = 0;
        /// <summary>
        /// Set by SelectFunction when a button points at a macro ID whose name is not known yet.
        /// SynchronizationMouse clears it before decoding buttons and, if it comes back true, asks
        /// the device for macros again.
        /// </summary>
        private bool RGetMacro = false;
        /// <summary>
        /// Helper for folder paths, language list, config XML and macro records, used by GetPath,
        /// InitFile, Apply_MouseClick and the macro chain.
        /// </summary>
        public MyXML myxml = new MyXML();
        /// <summary>
        /// DPI levels as slider positions (see ValueToDPIvalue), plus current level, report rate,
        /// height, lighting, wheel speed and double-click step. SynchronizationMouse fills it, the
        /// DPI controls edit it, and it is passed to the child dialogs. Apply_MouseClick sends it
        /// to the device.
        /// </summary>
        public AdvencedSetting MyAdvenced = new AdvencedSetting();                      //当前DPI设置
        /// <summary>
        /// One entry per remappable button, in device record order: 0 Left, 1 Right, 2 Mid, 3 K5, 4
        /// K4, 5 DPI-, 6 DPI+, 7 Up, 8 Down. Each button row's ImageButton.value is its index in
        /// this list.
        /// </summary>
        public List<NewMouseEntity> MyMouseEntitysList = new List<NewMouseEntity>();    //修改鼠标数据
        /// <summary>
        /// When true, InitFile starts the macro name sync. Several InitEvent states set it, and
        /// InitFile clears it once at least one macro name exists.
        /// </summary>
        public bool IsShown;
        /// <summary>
        /// Set by btnRestore_MouseClick so the next Apply_MouseClick also resets the Windows wheel
        /// and double-click settings through SetComputerData, which clears it again.
        /// </summary>
        public bool IsDefault;
        /// <summary>
        /// Modal dialog opened for the old firmware version. It is reused while still open, and its
        /// CloaseAutoFW event exits the whole program.
        /// </summary>
        public FW.G91UpdateShow MyUpdateShow;
        public NewMouseEntityStruct TempNewMouseEntity;
        /// <summary>
        /// Wheel speed and double-click step read from Windows at load; btnHY_MouseClick copies
        /// them back into MyAdvenced.
        /// </summary>
        public int TempWheelValue, TempDoubleClick;
        /// <summary>
        /// Target window of RegeditEvent's PostMessage and of the picMain drag handlers, kept apart
        /// from this.Handle.
        /// </summary>
        public IntPtr _handle;
        public Thread myNewsThread;
        /// <summary>
        /// Set when the user opens the window from the tray; once it is true, the SizeChanged
        /// handlers stop hiding the form.
        /// </summary>
        public bool IsHide;
        /// <summary>
        /// Set by btnMin_Click. While it is true, the SizeChanged handlers leave the minimized form
        /// alone, and WndProc's restore command shows it again and clears the flag.
        /// </summary>
        bool isMin = false;
        #region 窗口声明
        /// <summary>
        /// Child dialogs are kept in fields so CloseNextForm can close whichever ones were opened
        /// when the device stops.
        /// </summary>
        public LORVEZA.小界面.G91Message MyShowMessage;                                          //提示
        public FL600.G91FrmMessageList MySettingMessage;                                    //新闻
        public G91LightSetting MySettingLight;                                              //LED界面
        public G91Report MySettingRP;                                                  //报告率界面
        public G91OldReport MyOldSettingRP;                                            //老下载器报告率界面
        public G91ConfigSetting MySettingConfig;                                       //配置设置
        public G91OldConfigSetting MyOldSettingConfig;                                 //老下载器配置设置
        public G91MacroEdit MySettingMacro;                                             //宏编辑
        public G91FuctionSetting MyFuction;                                             //按键设置
        #endregion
        #region 面板控件声明

        /// <summary>
        /// Firmware update dialog opened by btnUpdatefw_MouseClick; the one InitEvent opens in the
        /// Slow state is not stored here.
        /// </summary>
        public LORVEZA.FW.G91UpdateFW fw;

        #endregion

        #region 私有方法
        /// <summary>
        /// The steps run in order: controls are created before FontSetting relabels them, and
        /// InitEvent is subscribed here, before MainForm_Load runs FindHid.
        /// </summary>
        public LORVEZA_Mouse()
        {

            InitializeComponent();
            this.AutoScaleMode = AutoScaleMode.None;
            // Animate runs on its own thread and sets properties of pic. With this check on,
            // WinForms would throw its cross-thread InvalidOperationException there.
            Control.CheckForIllegalCrossThreadCalls = false;
            this.AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowOnly;
            // Replaces the designer's EnablePreventFocusChange, so validation never holds focus on
            // a control.
            this.AutoValidate = AutoValidate.Disable;
            // User painting, double buffering and transparent back colors, which the transparent
            // labels and picture boxes over the background image depend on.
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);//窗体支持透明色                         

            // Applies the style bits just set to the existing window.
            this.UpdateStyles();
            // Passes the form and a new Bitmap built from the background resource to
            // BitmapRegion.CreateControlRegion.
            BitmapRegion.CreateControlRegion(this, new Bitmap(LORVEZA.Properties.Resources.G91ProMain));

            //窗体初始化
            DeviceInfo._findHidBll._myHid.Init_event += new HIDCommonClass.InitUI(InitEvent);

            // Starts minimized. LORVEZA_Mouse_Shown and SizeChanged then hide it so that only the tray
            // icon shows.
            this.WindowState = FormWindowState.Minimized;

            // Runs before FontSetting, which indexes MyXML.liCurrentLan and reads MyXML.fontname
            // and fontsize.
            myxml.GetLanguageList();
            FontSetting();
            // Posts the startup hide request and hooks the settings and DPI-level callbacks.
            RegeditEvent();

        }
        #region 窗体事件

        /// <summary>
        /// Handler for the HID layer's Init_event. It first rebuilds the version label, then
        /// switches the UI by device state. In every state, Stop included, it ends by asking the
        /// device for macros with GetMacro.
        /// </summary>
        public void InitEvent(HIDCommonClass.DeviceState type, bool IsAppUp)
        {
            string ver1 = string.Empty;
            // The firmware version is shown as its hex digits joined by dots. FWver 0x123 gives
            // "FW1.2.3" and 0x15 gives "FW0.1.5". A hex string longer than three digits matches no
            // case and leaves the label text empty.
            if (DeviceInfo._findHidBll._myHid.FWver > 0)
            {
                string verint = DeviceInfo._findHidBll._myHid.FWver.ToString("X2");
                switch (verint.Length)
                {
                    case 3: ver1 = "驱动V" + DrVer + " ,FW" + verint[0] + "." + verint[1] + "." + verint[2]; break;
                    case 2: ver1 = "驱动V" + DrVer + " ,FW0." + verint[0] + "." + verint[1]; break;
                    case 1: ver1 = "驱动V" + DrVer + " ,FW0.0." + verint[1]; break;
                }
            }
            else
            {
                // An FWver of 0 or below is shown as its plain decimal value.
                ver1 = "驱动V" + DrVer + " ,FW" + DeviceInfo._findHidBll._myHid.FWver.ToString();
            }

            labVer.Text = ver1;
            switch (type)
            {
                // Null state: normal view with the overlay sent to the back. The macro save
                // handler is removed and then added, so repeated Null events never leave it
                // subscribed twice.
                case HIDCommonClass.DeviceState.Null: OffsetIndex = 0;
                    IsShown = true;
                    DeviceInfo._findHidBll._myHid.MacroDataSave_Event -= new HIDCommonClass.MacroDataSave(_myHid_MacroSave_event);
                    DeviceInfo._findHidBll._myHid.MacroDataSave_Event += new HIDCommonClass.MacroDataSave(_myHid_MacroSave_event);

                    NoFindDriver.Image = Properties.Resources.G91ProMain;
                    NoFindDriver.SendToBack();
                    this.Invalidate();
                    break;
                // Stop state: the no-function overlay covers the form, and the close, minimize and
                // news icons are raised above it so they still work. Child dialogs are closed, and
                // IsUpdateDelay is cleared so a later One state is handled.
                case HIDCommonClass.DeviceState.Stop://停用时将界面显示为没有驱动

                    IsUpdateDelay = false;
                    NoFindDriver.Image = Properties.Resources.Nofuction;
                    NoFindDriver.BringToFront();
                    NoFindDriver.Invalidate();
                    btnClose.BringToFront(); btnMin.BringToFront(); picNews.BringToFront();
                    CloseNextForm();
                    break;
                // Slow state: the firmware update dialog is shown modally unless IsAppUp is true,
                // then the overlay is raised as in Stop.
                case HIDCommonClass.DeviceState.Slow:
                    if (IsAppUp == false)
                        new FW.G91UpdateFW().ShowDialog();//显示升级窗口
                    IsShown = true;
                    NoFindDriver.Image = Properties.Resources.Nofuction;
                    NoFindDriver.BringToFront();
                    NoFindDriver.Invalidate();
                    btnClose.BringToFront(); btnMin.BringToFront(); picNews.BringToFront();
                    this.Invalidate();
                    break;
                // One state, handled only after a Stop has cleared IsUpdateDelay. For the old
                // firmware version, while the HID layer's endthreadMouse is false, one
                // G91UpdateShow dialog is shown modally, or the open one is activated.
                case HIDCommonClass.DeviceState.One:
                    if (IsUpdateDelay == false)
                    {
                        OffsetIndex = 0;
                        IsShown = true;
                        NoFindDriver.Image = Properties.Resources.Nofuction;
                        NoFindDriver.BringToFront();
                        NoFindDriver.Invalidate();
                        btnClose.BringToFront(); btnMin.BringToFront(); picNews.BringToFront();
                        this.Invalidate();
                        if (DeviceInfo._findHidBll._myHid.MyCurrentVer == HIDCommonClass.CurrentVer.One && DeviceInfo._findHidBll._myHid.endthreadMouse == false)//老驱动且软件没有进入重新选择驱动调用完成
                        {
                            //老驱动只显示不对读取的结果进行写入的操作
                            if (MyUpdateShow == null || MyUpdateShow.IsDisposed)
                            {
                                MyUpdateShow = new LORVEZA.FW.G91UpdateShow();
                                MyUpdateShow.CloaseAutoFW += new FW.G91UpdateShow.MyUpdateShow(MyUpdateShow_MyCloaseAutoFW);
                                MyUpdateShow.ShowDialog();
                            }
                            else
                                MyUpdateShow.Activate();
                        }
                    }
                    break;
            }
            DeviceInfo._findHidBll._myHid.GetMacro();
        }//初始化界面
        ~LORVEZA_Mouse()
        {

        }
        /// <summary>
        /// Handler for G91UpdateShow.CloaseAutoFW; closing that dialog this way ends the program.
        /// </summary>
        public void MyUpdateShow_MyCloaseAutoFW()
        {
            this.ExitDriver();
        }
        /// <summary>
        /// IsUpdateDelay is set first so One states are ignored until a Stop. Paths are set before
        /// FindHid and the threads so the config code finds its folders. Any exception ends loading
        /// without a message.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)//主窗体加载
        {
            try
            {
                IsUpdateDelay = true;
                GetPath();
                FindHid();
                CheckThread();
            }
            catch (Exception ex)
            {
                return;
            }

        }
        /// <summary>
        /// The animation thread always starts. The update-check and news threads start only when
        /// MyXML.IsConnectInternet reports a connection. These are foreground threads, so the news
        /// loop runs until the process is killed.
        /// </summary>
        public void CheckThread()
        {
            new Thread(new ThreadStart(Animate)).Start();//动画线程
            if (MyXML.IsConnectInternet())
            {
                new Thread(new ThreadStart(GetUPUserInfro)).Start();//获取配置信息及更新驱动线程
                new Thread(new ThreadStart(Reflectiondll)).Start();//反射获取新闻线程
            }
        }
        /// <summary>
        /// Where StIsHighSystemVersion is true, all data lives in per-user folders, created when
        /// missing; otherwise the install folders are used. InitFile and the config code read the
        /// DeviceInfo paths set here, so this must run before them.
        /// </summary>
        public void GetPath()
        {
            if (myxml.StIsHighSystemVersion())
            {
                string tempMyUserXMLFolderDir = myxml.UserXMLFolderDir;//判断用户文件夹存在否 传个字符串位置，
                if (!System.IO.Directory.Exists(tempMyUserXMLFolderDir))
                {
                    System.IO.Directory.CreateDirectory(tempMyUserXMLFolderDir);//创建文件夹
                }
                string tempMyUserUpdateFolderDir = myxml.UserUpdateFolderDir;
                if (!System.IO.Directory.Exists(tempMyUserUpdateFolderDir))
                {
                    System.IO.Directory.CreateDirectory(tempMyUserUpdateFolderDir);//创建文件夹
                    // The user update folder is seeded from the install copy only when it is first
                    // created; an existing folder is left as it is.
                    myxml.CopyFolder(myxml.UpdateFolderDir, tempMyUserUpdateFolderDir);
                }
                string tempMyUserHelpFileFolderDir = myxml.UserHelpFileFolderDir;//判断文件夹存在否
                if (!System.IO.Directory.Exists(tempMyUserHelpFileFolderDir))
                {
                    System.IO.Directory.CreateDirectory(tempMyUserHelpFileFolderDir);//创建文件夹
                }
                DeviceInfo.m_sXmlFolderDir = myxml.UserXMLFolderDir;
                DeviceInfo.m_sLanFolderDir = myxml.UserLanFolderDir;
                DeviceInfo.m_sDataBaseFileDir = myxml.UserDataBaseFileDir;
                DeviceInfo.m_sUpdataFolderDir = myxml.UserUpdateFolderDir;
            }
            else
            {
                DeviceInfo.m_sXmlFolderDir = myxml.XMLFolderDir;
                DeviceInfo.m_sLanFolderDir = myxml.LanFolderDir;
                DeviceInfo.m_sDataBaseFileDir = myxml.DataBaseFileDir;
                DeviceInfo.m_sUpdataFolderDir = myxml.UpdateFolderDir;
            }
        }
        /// <summary>
        /// Gives the HID layer this window's handle, then shows the normal background or the
        /// no-function overlay according to whether ExitfindMyDeviceMouse reports the mouse.
        /// </summary>
        public void FindHid()
        {
            DeviceInfo._findHidBll._myHid.frmMainHandle = this.Handle;
            if (DeviceInfo._findHidBll._myHid.ExitfindMyDeviceMouse())
            {
                NoFindDriver.Image = Properties.Resources.G91ProMain;
                NoFindDriver.SendToBack();
            }
            else
            {
                NoFindDriver.Image = Properties.Resources.Nofuction;
                NoFindDriver.BringToFront();
                // The overlay is docked to fill the form, so these three icons are raised again to
                // stay clickable.
                btnClose.BringToFront(); btnMin.BringToFront(); picNews.BringToFront();
            }
        }
        /// <summary>
        /// Posts message 1125 with lParam 200, which WndProc treats as a hide request. Then
        /// subscribes the settings-buffer and DPI-level callbacks.
        /// </summary>
        public void RegeditEvent()
        {
            FileIO.PostMessage(_handle, 1125, 0, 200);
            //注冊回調接口 
            DeviceInfo._findHidBll._myHid.GetSynchronization_Event += new HIDCommonClass.GetSynchronization(SynchronizationMouse);
            DeviceInfo._findHidBll._myHid.DPIStateSyn_Event += new HIDCommonClass.DPIStateSyn(DPIStateEvent);
        }
        //DPI状态改变
        public void DPIStateEvent(byte[] InBuff)
        {
            // Byte 7 of the report holds the new level, 0 to 3. The slider jumps to that level's
            // stored value and only its label is highlighted. A value above 3 updates CurrentDPILv
            // but changes nothing on screen.
            MyAdvenced.CurrentDPILv = InBuff[7];
            switch (MyAdvenced.CurrentDPILv)
            {
                case 0: ValueToScroll(MyAdvenced.DPIOne); SettingLabelDPI(); labDPIX1.Image = LORVEZA.Properties.Resources.an03; break;
                case 1: ValueToScroll(MyAdvenced.DPITwo); SettingLabelDPI(); labDPIX2.Image = LORVEZA.Properties.Resources.an03; break;
                case 2: ValueToScroll(MyAdvenced.DPIThree); SettingLabelDPI(); labDPIX3.Image = LORVEZA.Properties.Resources.an03; break;
                case 3: ValueToScroll(MyAdvenced.DPIFour); SettingLabelDPI(); labDPIX4.Image = LORVEZA.Properties.Resources.an03; break;
            }
        }
        #endregion
        #region 界面
        //加载系统默认的滚动条和双击速度
        public void SysLoad()
        {
            // Reads the current Windows wheel and double-click settings into MyAdvenced and keeps
            // copies for btnHY_MouseClick.
            ScrollLoad();
            DoubleClickLoad();
        }
        //同步值的信息回调函数获取10个设备不同值的信息
        public void SynchronizationMouse(byte[] InputBuff)
        {
            // Handler for GetSynchronization_Event. The buffer holds 0xa5-marked blocks. The first
            // gives DPI levels 1 to 4, current level, report rate and height. The second gives
            // light A, light B, logo and height switch. The last marks the button records. Any
            // exception abandons the rest of the handler.
            try
            {
                // k counts the markers decoded so far; m ends as the index of the last 0xa5 byte
                // found after the first marker.
                int m = 0;
                int k = 0;
                // The list is rebuilt from scratch, so button edits that were not applied are lost
                // on every sync.
                MyMouseEntitysList.Clear();
                for (int pos = 0; pos < InputBuff.Length; pos++)
                {
                    // First marker. For example, a5 02 04 06 08 03 00 00 gives levels
                    // 500/1000/1500/2000, current level index 3, report rate 0 and height 0.
                    if (InputBuff[pos] == 0xa5 && k == 0)
                    {
                        k++;
                        MyAdvenced.DPIOne = InputBuff[pos + 1];
                        MyAdvenced.DPITwo = InputBuff[pos + 2];
                        MyAdvenced.DPIThree = InputBuff[pos + 3];
                        MyAdvenced.DPIFour = InputBuff[pos + 4];
                        MyAdvenced.CurrentDPILv = InputBuff[pos + 5];
                        MyAdvenced.ReportRate = InputBuff[pos + 6];
                        MyAdvenced.Height = InputBuff[pos + 7];
                    }
                    else
                    {
                        // Second marker. Its four bytes are read as light A, light B, logo, height
                        // switch, the same order Apply_MouseClick writes at bytes 12 to 15.
                        if (InputBuff[pos] == 0xa5 && k == 1)
                        {
                            k++;
                            MyAdvenced.HeightSwicth = InputBuff[pos + 4];
                            MyAdvenced.LightLogo = InputBuff[pos + 3];
                            MyAdvenced.LightLEDZB = InputBuff[pos + 2];
                            MyAdvenced.LightLEDZA = InputBuff[pos + 1];
                        }
                        // Every later 0xa5 byte, the second marker included, moves m, so the
                        // button block is located by the last marker in the buffer.
                        if (InputBuff[pos] == 0xa5) m = pos;
                    }
                }
                //计数
                this.RGetMacro = false;//只有获取完配置之后再发start，对0x80的read

                // The byte after the last marker is the length of the button block in bytes. Each
                // record is 4 bytes: a code, then three data bytes. So 0x24 (36) gives nine
                // records at offsets 0, 4, …, 32 from m + 2.
                int Count = InputBuff[m + 1];
                // i is the byte offset inside the block and each case advances it by 4. The offset
                // fixes which button a record belongs to, and the list index is offset / 4.
                for (byte i = 0; i < Count; )
                {
                    NewMouseEntity entity = new NewMouseEntity();
                    int index = m + 2 + i;
                    switch (i)
                    {

                        // A code of 0 from the device means unset and is replaced by that button's
                        // own default (0xd0 for Left). btnRestore_MouseClick writes these same
                        // defaults.
                        case 0: entity.USBID = SettingDefaultValue(InputBuff[index], 0xd0); entity.USBText = "Left"; entity.byte1 = InputBuff[index + 1]; entity.byte2 = InputBuff[index + 2]; entity.byte3 = InputBuff[index + 3];

                            switch (entity.USBID)
                            {
                                // Codes 253 to 255 (0xFD to 0xFF) assign a macro, and the first
                                // data byte is that macro's ID; any other code gets hook ID 0.
                                case 253: case 254: case 255: entity.USBHookID = entity.byte1; break;
                                default: entity.USBHookID = 0; break;
                            }

                            btnUSB1.Text = SelectFunction(entity);
                            // MouseIndex gets the button's 1-based flag here; btnUSB2_MouseClick
                            // replaces it with the 0-based list index before the entity is edited.
                            entity.MouseIndex = (Byte)btnUSB1.flag;
                            entity.USBName = btnUSB1.Text;
                            i += 4;
                            break;
                        case 4: entity.USBID = SettingDefaultValue(InputBuff[index], 0xd1); entity.USBText = "Right"; entity.byte1 = InputBuff[index + 1]; entity.byte2 = InputBuff[index + 2]; entity.byte3 = InputBuff[index + 3];

                            switch (entity.USBID)
                            {
                                case 253: case 254: case 255: entity.USBHookID = entity.byte1; break;
                                default: entity.USBHookID = 0; break;
                            }

                            btnUSB2.Text = SelectFunction(entity);
                            entity.USBName = btnUSB2.Text;
                            entity.MouseIndex = (Byte)btnUSB2.flag;
                            i += 4;
                            break;
                        case 8: entity.USBID = SettingDefaultValue(InputBuff[index], 0xd2); entity.USBText = "Mid"; entity.byte1 = InputBuff[index + 1]; entity.byte2 = InputBuff[index + 2]; entity.byte3 = InputBuff[index + 3];

                            switch (entity.USBID)
                            {
                                case 253: case 254: case 255: entity.USBHookID = entity.byte1; break;
                                default: entity.USBHookID = 0; break;
                            }

                            btnUSB3.Text = SelectFunction(entity);
                            entity.MouseIndex = (Byte)btnUSB3.flag;
                            entity.USBName = btnUSB3.Text;
                            i += 4;
                            break;
                        // Offset 12 is K5 and goes to btnUSB5, while offset 16 (K4) goes to
                        // btnUSB4. List indexes 3 and 4 are therefore crossed against the button
                        // numbers, and LoginFuction and HoverBtnNo follow the same crossing.
                        case 12: entity.USBID = SettingDefaultValue(InputBuff[index], 0xd4); entity.USBText = "K5"; entity.byte1 = InputBuff[index + 1]; entity.byte2 = InputBuff[index + 2]; entity.byte3 = InputBuff[index + 3];

                            switch (entity.USBID)
                            {
                                case 253: case 254: case 255: entity.USBHookID = entity.byte1; break;
                                default: entity.USBHookID = 0; break;
                            }

                            btnUSB5.Text = SelectFunction(entity);
                            entity.MouseIndex = (Byte)btnUSB5.flag;
                            entity.USBName = btnUSB5.Text;
                            i += 4;
                            break;
                        case 16: entity.USBID = SettingDefaultValue(InputBuff[index], 0xd3); entity.USBText = "K4"; entity.byte1 = InputBuff[index + 1]; entity.byte2 = InputBuff[index + 2]; entity.byte3 = InputBuff[index + 3];

                            switch (entity.USBID)
                            {
                                case 253: case 254: case 255: entity.USBHookID = entity.byte1; break;
                                default: entity.USBHookID = 0; break;
                            }

                            btnUSB4.Text = SelectFunction(entity);
                            entity.MouseIndex = (Byte)btnUSB4.flag;
                            entity.USBName = btnUSB4.Text;
                            i += 4;
                            break;
                        case 24: entity.USBID = SettingDefaultValue(InputBuff[index], 0xda); entity.USBText = "DPI+"; entity.byte1 = InputBuff[index + 1]; entity.byte2 = InputBuff[index + 2]; entity.byte3 = InputBuff[index + 3];

                            switch (entity.USBID)
                            {
                                case 253: case 254: case 255: entity.USBHookID = entity.byte1; break;
                                default: entity.USBHookID = 0; break;
                            }

                            btnUSB6.Text = SelectFunction(entity);
                            entity.MouseIndex = (Byte)btnUSB6.flag;
                            entity.USBName = btnUSB6.Text;
                            i += 4;
                            break;
                        case 20: entity.USBID = SettingDefaultValue(InputBuff[index], 0xdb); entity.USBText = "DPI-"; entity.byte1 = InputBuff[index + 1]; entity.byte2 = InputBuff[index + 2]; entity.byte3 = InputBuff[index + 3];

                            switch (entity.USBID)
                            {
                                case 253: case 254: case 255: entity.USBHookID = entity.byte1; break;
                                default: entity.USBHookID = 0; break;
                            }

                            btnUSB7.Text = SelectFunction(entity);
                            entity.MouseIndex = (Byte)btnUSB7.flag;
                            entity.USBName = btnUSB7.Text;
                            i += 4;
                            break;
                        case 28: entity.USBID = SettingDefaultValue(InputBuff[index], 0xd5); entity.USBText = "Up"; entity.byte1 = InputBuff[index + 1]; entity.byte2 = InputBuff[index + 2]; entity.byte3 = InputBuff[index + 3];

                            switch (entity.USBID)
                            {
                                case 253: case 254: case 255: entity.USBHookID = entity.byte1; break;
                                default: entity.USBHookID = 0; break;
                            }

                            btnUSB8.Text = SelectFunction(entity);
                            entity.MouseIndex = (Byte)btnUSB8.flag;
                            entity.USBName = btnUSB8.Text;
                            i += 4;
                            break;
                        case 32: entity.USBID = SettingDefaultValue(InputBuff[index], 0xd6); entity.byte1 = InputBuff[index + 1]; entity.byte2 = InputBuff[index + 2]; entity.byte3 = InputBuff[index + 3];

                            switch (entity.USBID)
                            {
                                case 253: case 254: case 255: entity.USBHookID = entity.byte1; break;
                                default: entity.USBHookID = 0; break;
                            }

                            entity.USBText = "Down";
                            btnUSB9.Text = SelectFunction(entity);
                            entity.MouseIndex = (Byte)btnUSB9.flag;
                            entity.USBName = btnUSB9.Text;
                            i += 4;
                            break;

                    }
                    // Each pass adds one entity, so the list gets Count / 4 entries in offset
                    // order.
                    MyMouseEntitysList.Add(entity);
                }
                // SelectFunction sets RGetMacro when a macro-assigned button has no known name;
                // after a short pause the device is asked for its macros again.
                if (RGetMacro)
                {
                    Thread.Sleep(500);
                    DeviceInfo._findHidBll._myHid.GetMacro();//获取所有宏的长度再对应保存
                }
                else
                {
                    // Otherwise macros are requested when the HID layer's isLoadComm flag is set,
                    // and the flag is cleared so the request happens once.
                    if (DeviceInfo._findHidBll._myHid.isLoadComm)
                    {
                        Thread.Sleep(500);
                        DeviceInfo._findHidBll._myHid.isLoadComm = false;
                        //获取所有宏的长度再对应保存
                        DeviceInfo._findHidBll._myHid.GetMacro();
                    }
                }
                // The screen, the Windows settings and the config file are refreshed only after
                // the list and MyAdvenced are complete, because InitFile may write both to a new
                // config file.
                InitAdvanced(MyAdvenced);
                SysLoad();
                InitFile();
            }
            catch (Exception ex)
            {
            }
        }
        //同步值的信息回调函数获取灯光信息
        public void SynchronizationLight()
        {
            // Loads the same defaults as btnRestore_MouseClick, then sends them after a 2 s pause
            // in two packets one second apart. Command 0x0D carries the two light values. Command
            // 0x0B carries DPI levels, current level, report rate and height, in the order
            // SynchronizationMouse reads them. The calling thread is blocked for about 3 s.
            MyAdvenced.DPIOne = 2; MyAdvenced.DPITwo = 4;
            MyAdvenced.DPIThree = 6;
            MyAdvenced.DPIFour = 8;
            MyAdvenced.CurrentDPILv = 3;
            MyAdvenced.ReportRate = 0;
            MyAdvenced.DoubleClick = 5;
            MyAdvenced.WheelSpeed = 3;
            MyAdvenced.LightLogo = 1;
            MyAdvenced.LightLEDZB = 1;
            MyAdvenced.Height = 0;
            Thread.Sleep(2000);

            byte[] writedata4 = new byte[65];
            writedata4[0] = 0x00;
            writedata4[1] = (0x0D);
            writedata4[2] = (0x01);
            writedata4[3] = (0x00);
            writedata4[4] = (byte)MyAdvenced.LightLEDZB;
            writedata4[5] = (byte)MyAdvenced.LightLogo;
            DeviceInfo._findHidBll._myHid.SendToDevice64(writedata4);//灯光强度
            Thread.Sleep(1000);

            byte[] writedata5 = new byte[65];
            writedata5[1] = (0x0B);
            writedata5[2] = (0x01);
            writedata5[3] = (byte)MyAdvenced.DPIOne;
            writedata5[4] = (byte)MyAdvenced.DPITwo;
            writedata5[5] = (byte)MyAdvenced.DPIThree;
            writedata5[6] = (byte)MyAdvenced.DPIFour;
            writedata5[7] = (byte)MyAdvenced.CurrentDPILv;
            writedata5[8] = (byte)MyAdvenced.ReportRate;
            writedata5[9] = (byte)MyAdvenced.Height;
            DeviceInfo._findHidBll._myHid.SendToDevice64(writedata5);//dpi值报告率状态
        }
        #region 按键设置
        //以各按键的Entity为参数初始化按键界面
        public void InitAdvanced(AdvencedSetting MyAd)
        {
            // Resets all four level labels to the plain image and writes each level's DPI text.
            // Then it moves the slider to the current level and highlights that label. A current
            // level outside 0 to 3 leaves the slider where it was and nothing highlighted.
            labDPIX1.Image = LORVEZA.Properties.Resources.an02;
            labDPIX2.Image = LORVEZA.Properties.Resources.an02;
            labDPIX3.Image = LORVEZA.Properties.Resources.an02;
            labDPIX4.Image = LORVEZA.Properties.Resources.an02;
            labDPIX1.Text = ValueToDPIvalue(MyAd.DPIOne);
            labDPIX2.Text = ValueToDPIvalue(MyAd.DPITwo);
            labDPIX3.Text = ValueToDPIvalue(MyAd.DPIThree);
            labDPIX4.Text = ValueToDPIvalue(MyAd.DPIFour);
            switch (MyAd.CurrentDPILv)
            {
                case 0: ValueToScroll(MyAd.DPIOne); labDPIX1.Image = LORVEZA.Properties.Resources.an03; break;
                case 1: ValueToScroll(MyAd.DPITwo); labDPIX2.Image = LORVEZA.Properties.Resources.an03; break;
                case 2: ValueToScroll(MyAd.DPIThree); labDPIX3.Image = LORVEZA.Properties.Resources.an03; break;
                case 3: ValueToScroll(MyAd.DPIFour); labDPIX4.Image = LORVEZA.Properties.Resources.an03; break;
            }
        }
        #endregion
        /// <summary>
        /// Runs on its own thread from CheckThread. It gives pic the gif resource and a list of the
        /// eight Seven frames, starts it, makes it visible and sets StopAnimate.
        /// </summary>
        public void Animate()
        {



            pic.animateImage = null;

            List<Image> image = new List<Image>();
            pic.animateImage = new ControlExs.AnimateImage(LORVEZA.Properties.Resources.gifSeven);
            image.Add(Properties.Resources.Seven1);
            image.Add(Properties.Resources.Seven2);
            image.Add(Properties.Resources.Seven3);
            image.Add(Properties.Resources.Seven4);
            image.Add(Properties.Resources.Seven5);
            image.Add(Properties.Resources.Seven6);
            image.Add(Properties.Resources.Seven7);
            image.Add(Properties.Resources.Seven8);
            pic.liImg = image;



            pic.setEventAndStart();
            pic.Visible = true;
            pic.animateImage.StopAnimate = true;
        }
        /// <summary>
        /// Started on a worker thread, but its whole body is marshalled to the UI thread with
        /// Invoke, so the network calls and modal dialogs below all run there.
        /// </summary>
        public void GetUPUserInfro()
        {
            this.Invoke(new EventHandler(delegate
            {
                GetUserInfro userinfro = new GetUserInfro();
                userinfro.GetCustomInfro();
                List<string> lilist = userinfro.LoadNowDriverInfro();
                // The last entry from LoadNowDriverInfro must be non-empty, and a second-to-last
                // entry of "1" enables the version check.
                if (lilist.Count > 0 && !string.IsNullOrEmpty(lilist[lilist.Count - 1]))
                {
                    if (lilist[lilist.Count - 2] == "1")
                    {
                        Common.Entity.DriverEntity driver = userinfro.CheckNewSoftVersion();
                        if (driver.checkVar)
                        {
                            // Offered only when CheckNewSoftVersion reports a newer version
                            // through checkVar.
                            new G91AutoUpdateHit { ServerDriver = driver }.ShowDialog();
                        }
                        // Same old-firmware handling as the One state in InitEvent, skipped while
                        // the HID layer's isMouseUpdate is set.
                        if (DeviceInfo._findHidBll._myHid.endthreadMouse == false && DeviceInfo._findHidBll._myHid.MyCurrentVer == HIDCommonClass.CurrentVer.One && !DeviceInfo._findHidBll._myHid.isMouseUpdate)//老驱动且软件没有进入重新选择驱动调用完成
                        {
                            OffsetIndex = 0;
                            IsShown = true;
                            NoFindDriver.Image = Properties.Resources.Nofuction;
                            NoFindDriver.BringToFront();
                            NoFindDriver.Invalidate();
                            btnClose.BringToFront(); btnMin.BringToFront(); picNews.BringToFront();
                            this.Invalidate();
                            if (DeviceInfo._findHidBll._myHid.MyCurrentVer == HIDCommonClass.CurrentVer.One && DeviceInfo._findHidBll._myHid.endthreadMouse == false)//老驱动且软件没有进入重新选择驱动调用完成
                            {
                                //老驱动只显示不对读取的结果进行写入的操作
                                if (MyUpdateShow == null || MyUpdateShow.IsDisposed)
                                {
                                    MyUpdateShow = new LORVEZA.FW.G91UpdateShow();
                                    // Removing before adding keeps a single CloaseAutoFW
                                    // subscription.
                                    MyUpdateShow.CloaseAutoFW -= new FW.G91UpdateShow.MyUpdateShow(MyUpdateShow_MyCloaseAutoFW);
                                    MyUpdateShow.CloaseAutoFW += new FW.G91UpdateShow.MyUpdateShow(MyUpdateShow_MyCloaseAutoFW);
                                    MyUpdateShow.ShowDialog();
                                }
                                else
                                    MyUpdateShow.Activate();
                            }
                        }
                    }
                }
            }));
        }
        /// <summary>
        /// Polls CheckNews every 8 seconds and opens a task window on the UI thread for each news
        /// item. Type "1" gets G91TaskForm and any other type gets G91TaskFormPic. An exception
        /// anywhere leaves the loop and ends the thread.
        /// </summary>
        public void Reflectiondll()
        {
            try
            {
                Up currupnews = new Up();
                while (true)
                {
                    Thread.Sleep(8000);
                    Common.Entity.TaskEntity taskent = currupnews.CheckNews();
                    if (taskent.GetNews)
                    {
                        this.Invoke(new EventHandler(delegate
                        {
                            if (taskent.TaskType == "1")
                                new FL600.G91TaskForm() { taskEntity = taskent }.Show();
                            else
                                new FL600.G91TaskFormPic() { taskEntity = taskent }.Show();
                        }));//刷新显示界面
                    }
                }

            }
            catch (Exception ex)
            {

            }
        }
        //初始化config文件
        private void InitFile()
        {
            // The default config is named 配置_1.xml. When CreateConfigXML reports that it did not
            // exist, the database file is created and the config is filled from the just-synced
            // MyAdvenced and button list.
            string result = "配置_1.xml";
            DeviceInfo.m_sDefaultConfigFileDir = DeviceInfo.m_sXmlFolderDir + "\\" + result;
            bool isExistFile = myxml.CreateConfigXML(DeviceInfo.m_sDataBaseFileDir, result);

            if (!isExistFile)//文件不存在   
            {
                myxml.CreateDataBaseXML(DeviceInfo.m_sDataBaseFileDir, result, isExistFile);
                myxml.WriteConfigDetail(DeviceInfo.m_sDefaultConfigFileDir, myxml.InitConfigArray(MyAdvenced), MyMouseEntitysList);
            }

            // The database names the current config file. Joined to the XML folder, it gives
            // m_sCurConfigFile, which Apply_MouseClick and the macro chain update.
            string _result = myxml.ReadDataBase(DeviceInfo.m_sDataBaseFileDir);
            DeviceInfo.m_sCurConfigFile = DeviceInfo.m_sXmlFolderDir + "\\" + _result;
            // Starts the macro name chain. IsShown is cleared only when names exist, so with none
            // the chain is tried again on the next sync.
            if (IsShown == true)
            {
                SynchronizationMacro();
                if (MacroNameList.myMouseMacroName.Count > 0)
                {
                    IsShown = false;
                }
            }
        }//初始化保存
        //同步宏名
        #region 宏编辑
        public void SynchronizationMacro()
        {
            // Requests one macro (command 0x07, 0x01, macro ID) for the entry at OffsetIndex. The
            // reply arrives in _myHid_MacroSave_event, which advances OffsetIndex and calls back
            // here. When OffsetIndex reaches the count, the save handler is removed, ending the
            // chain. With an empty name list nothing happens.
            if (MacroNameList.myMouseMacroName.Count > 0)
            {
                if (OffsetIndex < MacroNameList.myMouseMacroName.Count)
                {
                    MacroNameStruct MyMacroStruct = MacroNameList.myMouseMacroName[OffsetIndex];
                    byte[] writedata1 = new byte[65];
                    writedata1[1] = (0x07);
                    writedata1[2] = (0x01);
                    writedata1[3] = (byte)MyMacroStruct.MacroID;
                    DeviceInfo._findHidBll._myHid.SendToDevice64(writedata1);
                }
                else
                {
                    DeviceInfo._findHidBll._myHid.MacroDataSave_Event -= new HIDCommonClass.MacroDataSave(_myHid_MacroSave_event);
                }

            }
        }//同步宏名
        #endregion
        //初始化语言
        public void FontSetting()
        {
            // Replaces the designer texts with language entries chosen by fixed index. Every font
            // comes from MyXML's font name and size; the bottom buttons use one point more and the
            // section headings two more.
            btnMacro.Text = MyXML.liCurrentLan[26];
            btnAdvanecd.Text = MyXML.liCurrentLan[12];
            btnConfig.Text = MyXML.liCurrentLan[13];
            btnUpdatefw.Text = MyXML.liCurrentLan[14];

            btnReset.Text = MyXML.liCurrentLan[38];
            btnHY.Text = MyXML.liCurrentLan[35];

            lab1.Text = MyXML.liCurrentLan[61];
            lab2.Text = MyXML.liCurrentLan[62];
            lab3.Text = MyXML.liCurrentLan[63];
            lab4.Text = MyXML.liCurrentLan[64];

            labXY.Text = MyXML.liCurrentLan[60];
            labAdvanced.Text = MyXML.liCurrentLan[41];
            labKeysetting.Text = MyXML.liCurrentLan[42];

            btnMacro.Font = new Font(MyXML.fontname, MyXML.fontsize, FontStyle.Bold);
            btnAdvanecd.Font = new Font(MyXML.fontname, MyXML.fontsize, FontStyle.Bold);
            btnConfig.Font = new Font(MyXML.fontname, MyXML.fontsize, FontStyle.Bold);
            btnUpdatefw.Font = new Font(MyXML.fontname, MyXML.fontsize, FontStyle.Bold);
            btnReset.Font = new Font(MyXML.fontname, MyXML.fontsize + 1, FontStyle.Bold);
            btnApply.Font = new Font(MyXML.fontname, MyXML.fontsize + 1, FontStyle.Bold);
            btnHY.Font = new Font(MyXML.fontname, MyXML.fontsize + 1, FontStyle.Bold);

            lab1.Font = new Font(MyXML.fontname, MyXML.fontsize);
            lab2.Font = new Font(MyXML.fontname, MyXML.fontsize);
            lab3.Font = new Font(MyXML.fontname, MyXML.fontsize);
            lab4.Font = new Font(MyXML.fontname, MyXML.fontsize);

            labXY.Font = new Font(MyXML.fontname, MyXML.fontsize+2, FontStyle.Bold);
            labAdvanced.Font = new Font(MyXML.fontname, MyXML.fontsize + 2, FontStyle.Bold);
            labKeysetting.Font = new Font(MyXML.fontname, MyXML.fontsize + 2, FontStyle.Bold);


        }
        //设置按键按键类型与用户定义的值
        public void LoginFuction(NewMouseEntity MyMouseEntity)
        {
            // Callback from G91FuctionSetting. The edited entity replaces the list entry at its
            // MouseIndex (0 to 8), then the matching row's text is refreshed and stored back as
            // USBName. An index outside the list throws, and the exception is caught and ignored.
            try
            {
                MyMouseEntitysList[MyMouseEntity.MouseIndex] = MyMouseEntity;
                Debug.WriteLine(MyMouseEntity.USBID.ToString() + "    " + MyMouseEntity.USBHookID.ToString());
                switch (MyMouseEntity.MouseIndex)
                {
                    case 0: btnUSB1.Text = SelectFunction(MyMouseEntitysList[0]); MyMouseEntitysList[0].USBName = btnUSB1.Text; break;
                    case 1: btnUSB2.Text = SelectFunction(MyMouseEntitysList[1]); MyMouseEntitysList[1].USBName = btnUSB2.Text; break;
                    case 2: btnUSB3.Text = SelectFunction(MyMouseEntitysList[2]); MyMouseEntitysList[2].USBName = btnUSB3.Text; break;
                    case 3: btnUSB5.Text = SelectFunction(MyMouseEntitysList[3]); MyMouseEntitysList[3].USBName = btnUSB5.Text; break;
                    case 4: btnUSB4.Text = SelectFunction(MyMouseEntitysList[4]); MyMouseEntitysList[4].USBName = btnUSB4.Text; break;
                    case 6: btnUSB6.Text = SelectFunction(MyMouseEntitysList[6]); MyMouseEntitysList[6].USBName = btnUSB6.Text; break;
                    case 5: btnUSB7.Text = SelectFunction(MyMouseEntitysList[5]); MyMouseEntitysList[5].USBName = btnUSB7.Text; break;
                    case 7: btnUSB8.Text = SelectFunction(MyMouseEntitysList[7]); MyMouseEntitysList[7].USBName = btnUSB8.Text; break;
                    case 8: btnUSB9.Text = SelectFunction(MyMouseEntitysList[8]); MyMouseEntitysList[8].USBName = btnUSB9.Text; break;
                }

            }
            catch (Exception ex)
            { }
        }//传回来按键设置值
        /// <summary>
        /// Endless loop that calls myxml.CheckNews every 6 seconds; an exception from one check is
        /// ignored and the loop carries on.
        /// </summary>
        private void NewsTask()
        {
            while (true)
            {
                try
                {
                    myxml.CheckNews(this);
                }
                catch (Exception ex)
                {

                }
                Thread.Sleep(6000);
            }
        }
        #region DPit键调节滚动条
        //滚动条初始化
        public void ScrollLoad()
        {
            // Reads the lines-per-notch wheel setting straight into MyAdvenced.WheelSpeed; a
            // result of 0 is replaced with 3.
            FileIO.SystemParametersInfo(SPI_GETWHEELSCROLLLINES, 0, ref MyAdvenced.WheelSpeed, 0);
            if (MyAdvenced.WheelSpeed == 0) MyAdvenced.WheelSpeed = 3;
            TempWheelValue = MyAdvenced.WheelSpeed;
        }
        //双击速度初始化
        public void DoubleClickLoad()
        {
            // Converts the double-click time in milliseconds to a step with (ms - 200) / 70 in
            // integer division: 500 ms gives 4 and 550 ms gives 5. SetComputerData does the
            // reverse, step * 70 + 200.
            int DoubleClickSpeed = FileIO.GetDoubleClickTime();
            MyAdvenced.DoubleClick = (DoubleClickSpeed - 200) / 70;
            TempDoubleClick = MyAdvenced.DoubleClick;
        }
        #endregion
        //DPI值转换
        public string ValueToDPIvalue(int value)
        {
            // Maps a stored level value to its DPI text. Values 1 to 8 step by 250 (1 is 250, 8 is
            // 2000) and 9 is 3000. Both 0 and 10 read 4000, because 4000 is stored as 0 but shown
            // at slider position 10. Any other value gives an empty string.
            string result = string.Empty;
            switch (value)
            {
                case 0: result = "4000"; break;
                case 1: result = "250"; break;
                case 2: result = "500"; break;
                case 3: result = "750"; break;
                case 4: result = "1000"; break;
                case 5: result = "1250"; break;
                case 6: result = "1500"; break;
                case 7: result = "1750"; break;
                case 8: result = "2000"; break;
                case 9: result = "3000"; break;
                case 10: result = "4000"; break;
            }
            return result;
        }
        //设置按键默认值
        public byte SettingDefaultValue(byte data, byte value)
        {
            // Returns value only when data is 0; any nonzero byte from the device is kept.
            if (data == 0)
                data = value;
            return data;
        }
        //--------------------------方法-------------------

        public string SelectFunction(NewMouseEntity EN)
        {
            // Turns a button code into the label shown on its row, mostly from the language list
            // by fixed index. It also has side effects: code 0xd9 forces byte1 to 2, and a macro
            // code whose ID is not in the name list sets RGetMacro. Codes in the last group, and
            // codes not listed, give an empty label.
            string USBFunctionname = string.Empty;
            switch (EN.USBID)
            {
                    //情况1开始
                case 0x00: USBFunctionname = "Not Function"; break;
                case 0xb0: USBFunctionname = MyXML.liCurrentLan[15]; break;
                case 0xb1: USBFunctionname = MyXML.liCurrentLan[16]; break;
                case 0xb2: USBFunctionname = MyXML.liCurrentLan[17]; break;
                case 0xb3: USBFunctionname = MyXML.liCurrentLan[91]; break;
                case 0xb4: USBFunctionname = MyXML.liCurrentLan[19]; break;
                case 0xb5: USBFunctionname = MyXML.liCurrentLan[96]; break;
                case 0xb6: USBFunctionname = MyXML.liCurrentLan[92]; break;
                case 0xb7: USBFunctionname = MyXML.liCurrentLan[29]; break;
                case 0xb8: USBFunctionname = MyXML.liCurrentLan[141]; break;
                case 0xb9: USBFunctionname = MyXML.liCurrentLan[151]; break;
                case 0xBA: USBFunctionname = MyXML.liCurrentLan[152]; break;
                case 0xBB: USBFunctionname = MyXML.liCurrentLan[149]; break;
                case 0xBD: USBFunctionname = MyXML.liCurrentLan[146]; break;
                case 0xBE: USBFunctionname = MyXML.liCurrentLan[147]; break;
                case 0xBF: USBFunctionname = MyXML.liCurrentLan[148]; break;
                case 0xC0: USBFunctionname = MyXML.liCurrentLan[93]; break;//按键设置
                case 0xc1: USBFunctionname = MyXML.liCurrentLan[23]; break;//按键设置
                case 0xc2: USBFunctionname = MyXML.liCurrentLan[81]; break;//按键设置
                case 0xc3: USBFunctionname = MyXML.liCurrentLan[94]; break;//按键设置
                case 0xc4: USBFunctionname = MyXML.liCurrentLan[24]; break;//按键设置
                case 0xc5: USBFunctionname = MyXML.liCurrentLan[80]; break;//按键设置
                case 0xc9: USBFunctionname = MyXML.liCurrentLan[79]; break;//按键设置
                case 0xCA: USBFunctionname = MyXML.liCurrentLan[78]; break;//按键设置
                case 0xd0: USBFunctionname = MyXML.liCurrentLan[1]; break;
                case 0xd1: USBFunctionname = MyXML.liCurrentLan[2]; break;
                case 0xd2: USBFunctionname = MyXML.liCurrentLan[3]; break;
                case 0xd3: USBFunctionname = MyXML.liCurrentLan[4]; break;
                case 0xd4: USBFunctionname = MyXML.liCurrentLan[5]; break;
                case 0xd5: USBFunctionname = MyXML.liCurrentLan[6]; break;
                case 0xd6: USBFunctionname = MyXML.liCurrentLan[7]; break;
                case 0xd7: USBFunctionname = MyXML.liCurrentLan[8]; break;
                case 0xd8: USBFunctionname = MyXML.liCurrentLan[9]; break;
                case 0xd9: USBFunctionname = MyXML.liCurrentLan[77]; EN.byte1 = 0x02; break;//灯光循环
                case 0xda: USBFunctionname = MyXML.liCurrentLan[10]; break;
                case 0xdb: USBFunctionname = MyXML.liCurrentLan[11]; break;
                case 0xdc: USBFunctionname = MyXML.liCurrentLan[125]; break;
                case 0xdd: USBFunctionname = "DPI循环"; break;

                // List.Find returns the type's default when no macro has this ID. An empty name
                // with a nonzero ID therefore means the names are not loaded yet; the label stays
                // empty and RGetMacro asks for them.
                case 0xFD: case 0xFE: case 0xFF: Debug.WriteLine("共:" + MacroNameList.myMouseMacroName.Count + "个宏"); var temp = MacroNameList.myMouseMacroName.Find(macro => macro.MacroID == EN.USBHookID); if (string.IsNullOrEmpty(temp.Name) && EN.USBHookID > 0) RGetMacro = true; else USBFunctionname = temp.Name; break;
                case 0xe0: USBFunctionname = MyXML.liCurrentLan[128]; break;
                case 0xe1: USBFunctionname = MyXML.liCurrentLan[127]; break;
                case 0xe2: USBFunctionname = MyXML.liCurrentLan[129]; break;
                case 0xe3: USBFunctionname = MyXML.liCurrentLan[130]; break;
                case 0xe4: USBFunctionname = MyXML.liCurrentLan[132]; break;//Insert
                case 0xe5: USBFunctionname = MyXML.liCurrentLan[133]; break;
                case 0xe6: USBFunctionname = MyXML.liCurrentLan[134]; break;
                case 0xe7: USBFunctionname = MyXML.liCurrentLan[135]; break;
                case 0xe8: USBFunctionname = MyXML.liCurrentLan[143]; break;
                case 0xe9: USBFunctionname = MyXML.liCurrentLan[144]; break;
                case 0xea: USBFunctionname = MyXML.liCurrentLan[145]; break;
                case 0xeb: USBFunctionname = MyXML.liCurrentLan[131]; break;
                case 0xec: USBFunctionname = MyXML.liCurrentLan[140]; break;
                case 0xed: USBFunctionname = MyXML.liCurrentLan[137]; break;
                case 0xee: USBFunctionname = MyXML.liCurrentLan[138]; break;
                case 0xef: USBFunctionname = MyXML.liCurrentLan[139]; break;
                case 0xBC: USBFunctionname = MyXML.liCurrentLan[150]; break;

                //情况1终止
                case 0xc6:
                case 0xc7:
                case 0xc8:
                case 0xcb:
                case 0xcc:
                case 0xcd:
                case 0xce:
                case 0xcf:
                case 0xde:
                case 0xdf:

                case 0xf0:
                case 0xf1:
                case 0xf2:
                case 0xf3:
                case 0xf4:
                case 0xf5:
                case 0xf6:
                case 0xf7:
                case 0xf8:
                case 0xf9:
                case 0xfa:
                case 0xfb:
                case 0xfc:
                    break;

            }
            return USBFunctionname;
        }//被调用把键值转对应的名称
        #endregion
        #region 界面按钮
        //恢恢默认
        private void btnHY_MouseClick(object sender, MouseEventArgs e)
        {
            // Sends command 0x15, 0x01 with no payload and puts the wheel and double-click values
            // read at load back into MyAdvenced. The button list and DPI values are left as they
            // are.
            try
            {
                byte[] writedata = new byte[65];
                writedata[1] = (0x15);
                writedata[2] = (0x01);

                MyAdvenced.WheelSpeed = TempWheelValue;
                MyAdvenced.DoubleClick = TempDoubleClick;

                DeviceInfo._findHidBll._myHid.SendToDevice64(writedata);
            }
            catch (Exception ex)
            {
            }

        }
        //按钮默认
        private void btnRestore_MouseClick(object sender, MouseEventArgs e)
        {
            // Restores factory settings on screen and in memory only; nothing reaches the device
            // until Apply. The codes 208 to 219 are the per-button defaults SynchronizationMouse
            // uses for unset buttons (208 = 0xd0, Left). IsDefault makes the next Apply also reset
            // the Windows wheel and double-click settings.
            IsDefault = true;
            MyMouseEntitysList[0].USBID = 208;
            MyMouseEntitysList[1].USBID = 209;
            MyMouseEntitysList[2].USBID = 210;
            MyMouseEntitysList[3].USBID = 212;
            MyMouseEntitysList[4].USBID = 211;
            MyMouseEntitysList[6].USBID = 218;
            MyMouseEntitysList[5].USBID = 219;
            MyMouseEntitysList[7].USBID = 213;
            MyMouseEntitysList[8].USBID = 214;

            btnUSB1.Text = SelectFunction(MyMouseEntitysList[0]);
            btnUSB2.Text = SelectFunction(MyMouseEntitysList[1]);
            btnUSB3.Text = SelectFunction(MyMouseEntitysList[2]);
            btnUSB5.Text = SelectFunction(MyMouseEntitysList[3]);
            btnUSB4.Text = SelectFunction(MyMouseEntitysList[4]);
            btnUSB6.Text = SelectFunction(MyMouseEntitysList[6]);
            btnUSB7.Text = SelectFunction(MyMouseEntitysList[5]);
            btnUSB8.Text = SelectFunction(MyMouseEntitysList[7]);
            btnUSB9.Text = SelectFunction(MyMouseEntitysList[8]);

            // Defaults are levels 500/1000/1500/2000 DPI with index 3 active, so the slider moves
            // to 8 and labDPIX4 is highlighted.
            MyAdvenced.DPIOne = 2; MyAdvenced.DPITwo = 4;
            MyAdvenced.DPIThree = 6;
            MyAdvenced.DPIFour = 8;
            MyAdvenced.CurrentDPILv = 3;
            MyAdvenced.ReportRate = 0;
            MyAdvenced.DoubleClick = 5;
            MyAdvenced.WheelSpeed = 3;
            MyAdvenced.LightLogo = 1;
            MyAdvenced.LightLEDZB = 1;
            MyAdvenced.Height = 0;
            MyAdvenced.HeightSwicth = 0;
            labDPIX1.Image = LORVEZA.Properties.Resources.an02;
            labDPIX2.Image = LORVEZA.Properties.Resources.an02;
            labDPIX3.Image = LORVEZA.Properties.Resources.an02;
            labDPIX4.Image = LORVEZA.Properties.Resources.an02;
            switch (MyAdvenced.CurrentDPILv)
            {
                case 0: ValueToScroll(MyAdvenced.DPIOne); labDPIX1.Image = LORVEZA.Properties.Resources.an03; break;
                case 1: ValueToScroll(MyAdvenced.DPITwo); labDPIX2.Image = LORVEZA.Properties.Resources.an03; break;
                case 2: ValueToScroll(MyAdvenced.DPIThree); labDPIX3.Image = LORVEZA.Properties.Resources.an03; break;
                case 3: ValueToScroll(MyAdvenced.DPIFour); labDPIX4.Image = LORVEZA.Properties.Resources.an03; break;
            }
            labDPIX1.Text = ValueToDPIvalue(MyAdvenced.DPIOne);
            labDPIX2.Text = ValueToDPIvalue(MyAdvenced.DPITwo);
            labDPIX3.Text = ValueToDPIvalue(MyAdvenced.DPIThree);
            labDPIX4.Text = ValueToDPIvalue(MyAdvenced.DPIFour);
        }
        //升级固件
        private void btnUpdatefw_MouseClick(object sender, MouseEventArgs e)
        {
            // Shown modally and kept in fw.
            fw = new FW.G91UpdateFW();
            fw.ShowDialog();
        }



        /// <summary>
        /// Shared by all nine button rows; shows the marker for the hovered row using its value,
        /// which is its list index.
        /// </summary>
        private void btnUSB1_MouseEnter(object sender, EventArgs e)
        {
            var btnTemp = sender as ImageButton;
            HoverBtnNo(btnTemp.value);

        }
        /// <summary>
        /// Hides all nine markers over the mouse picture and shows the one for the given list
        /// index; an unknown index leaves all of them hidden.
        /// </summary>
        public void HoverBtnNo(int index)
        {
            picK4.Visible = false;
            picK5.Visible = false;
            picMid.Visible = false;
            picLeft.Visible = false;
            picRight.Visible = false;
            picUp.Visible = false;
            picDown.Visible = false;
            picDPIJ.Visible = false;
            picDPIA.Visible = false;
            switch (index)
            {
                case 0: picLeft.Visible = true; break;
                case 1: picRight.Visible = true; break;
                case 2: picMid.Visible = true; break;
                case 4: picK4.Visible = true; break;
                case 3: picK5.Visible = true; break;
                case 5: picDPIJ.Visible = true; break;
                case 6: picDPIA.Visible = true; break;
                case 7: picUp.Visible = true; break;
                case 8: picDown.Visible = true; break;
            }
        }//鼠标进入后让对应的子控件显示在父控件上
        #region 鼠标标定值改变事件
        //鼠标标定设置值改变
        private void btnMouseSetting_MouseClick(object sender, MouseEventArgs e)
        {
            // Opens the config dialog that matches the firmware: version Two gets G91ConfigSetting
            // and any other version the old dialog. The dialog is owned by this form, and
            // exceptions are ignored.
            try
            {
                if (DeviceInfo._findHidBll._myHid.MyCurrentVer == HIDCommonClass.CurrentVer.Two)
                {
                    MySettingConfig = new LORVEZA.Mouse.G91ConfigSetting();
                    MySettingConfig.Owner = this;
                    MySettingConfig.ShowDialog();
                }
                else
                {
                    MyOldSettingConfig = new LORVEZA.Mouse.G91OldConfigSetting();
                    MyOldSettingConfig.Owner = this;
                    MyOldSettingConfig.ShowDialog();
                }

            }
            catch (Exception ex)
            { }
        }

        #endregion
        //显示设置按键界面
        private void btnUSB2_MouseClick(object sender, MouseEventArgs e)
        {
            // Shared click handler for all nine button rows. It refuses to edit when that could
            // leave no button on Left (code 208); FindLimmet is 1 when the clicked row shows the
            // Left label. With one Left button and the user clicking it, 1 - 1 = 0, so a warning
            // is shown instead of the editor.
            try
            {
                int Value = (sender as ImageButton).value;
                NewMouseEntity MyMouseEntity = MyMouseEntitysList[Value];
                int FindLimmet = (sender as ImageButton).Text.Trim() == MyXML.liCurrentLan[1] ? 1 : 0;
                int leftcount = MyMouseEntitysList.FindAll(key => key.USBID == 208).Count - FindLimmet;
                if (leftcount < 1)
                {
                    MyShowMessage = new LORVEZA.小界面.G91Message("温馨提示，请至少保留一个左键！", 1);
                    MyShowMessage.ShowDialog();
                }
                else
                {
                    // Resets MouseIndex to the 0-based list index, because SynchronizationMouse
                    // stored the 1-based flag there and LoginFuction uses it to index the list.
                    MyMouseEntity.MouseIndex = (Byte)Value;
                    MyFuction = new LORVEZA.Mouse.G91FuctionSetting(MyMouseEntity);
                    // The entity handed in is the same object held in the list; the finished edit
                    // comes back through LoginFuction.
                    MyFuction.MouseEntity_event += new LORVEZA.Mouse.G91FuctionSetting.FunctionFlag(LoginFuction);
                    MyFuction.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                return;
            }

        }
        #endregion
        #region 界面面板鼠标事件
        /// <summary>
        /// A left-button press on the form or the mouse picture releases capture and sends
        /// WM_SYSCOMMAND (0x112), so the borderless form can be dragged.
        /// </summary>
        private void MainForm_MouseDown(object sender, MouseEventArgs e)//主面板鼠标位置
        {
            if (e.Button == MouseButtons.Left)
            {
                CommonClass.ReleaseCapture();
                CommonClass.SendMessage(this.Handle, 0x112, 0xf011, 0);
            }
        }
        #region DPI等级绑定事件
        /// <summary>
        /// Choosing a level only makes it current on screen and moves the slider to its value; the
        /// device gets it on Apply. lab1 shares this handler.
        /// </summary>
        private void labDPIX1_MouseDown(object sender, MouseEventArgs e)
        {
            MyAdvenced.CurrentDPILv = 0;
            ValueToScroll(MyAdvenced.DPIOne);
            SettingLabelDPI();
            labDPIX1.Image = LORVEZA.Properties.Resources.an03;
        }
        /// <summary>
        /// Level two, same steps as level one; lab2 shares this handler.
        /// </summary>
        private void labDPIX2_MouseDown(object sender, MouseEventArgs e)
        {
            MyAdvenced.CurrentDPILv = 1;
            ValueToScroll(MyAdvenced.DPITwo);
            SettingLabelDPI();
            labDPIX2.Image = LORVEZA.Properties.Resources.an03;
        }

        /// <summary>
        /// Level three, same steps as level one; lab3 shares this handler.
        /// </summary>
        private void labDPIX3_MouseDown(object sender, MouseEventArgs e)
        {
            MyAdvenced.CurrentDPILv = 2;
            ValueToScroll(MyAdvenced.DPIThree);
            SettingLabelDPI();
            labDPIX3.Image = LORVEZA.Properties.Resources.an03;
        }

        /// <summary>
        /// Level four, same steps as level one; lab4 shares this handler.
        /// </summary>
        private void labDPIX4_MouseDown(object sender, MouseEventArgs e)
        {
            MyAdvenced.CurrentDPILv = 3;
            ValueToScroll(MyAdvenced.DPIFour);
            SettingLabelDPI();
            labDPIX4.Image = LORVEZA.Properties.Resources.an03;
        }
        /// <summary>
        /// Clears the highlight from all four labels; each caller then highlights the chosen one.
        /// </summary>
        public void SettingLabelDPI()
        {
            labDPIX1.Image = LORVEZA.Properties.Resources.an02;
            labDPIX2.Image = LORVEZA.Properties.Resources.an02;
            labDPIX3.Image = LORVEZA.Properties.Resources.an02;
            labDPIX4.Image = LORVEZA.Properties.Resources.an02;
        }
        /// <summary>
        /// Hover highlight only; labDPIX1_MouseLeave moves the highlight back to the current level.
        /// </summary>
        private void labDPIX1_MouseEnter(object sender, EventArgs e)
        {
            labDPIX1.Image = LORVEZA.Properties.Resources.an03;
        }
        private void labDPIX2_MouseEnter(object sender, EventArgs e)
        {
            labDPIX2.Image = LORVEZA.Properties.Resources.an03;
        }
        private void labDPIX3_MouseEnter(object sender, EventArgs e)
        {
            labDPIX3.Image = LORVEZA.Properties.Resources.an03;
        }
        private void labDPIX4_MouseEnter(object sender, EventArgs e)
        {
            labDPIX4.Image = LORVEZA.Properties.Resources.an03;
        }
        /// <summary>
        /// Shared MouseLeave handler for all eight level labels; afterwards only the current level
        /// stays highlighted.
        /// </summary>
        private void labDPIX1_MouseLeave(object sender, EventArgs e)
        {
            labDPIX1.Image = LORVEZA.Properties.Resources.an02;
            labDPIX2.Image = LORVEZA.Properties.Resources.an02;
            labDPIX3.Image = LORVEZA.Properties.Resources.an02;
            labDPIX4.Image = LORVEZA.Properties.Resources.an02;
            switch (MyAdvenced.CurrentDPILv)
            {
                case 0: labDPIX1.Image = LORVEZA.Properties.Resources.an03; break;
                case 1: labDPIX2.Image = LORVEZA.Properties.Resources.an03; break;
                case 2: labDPIX3.Image = LORVEZA.Properties.Resources.an03; break;
                case 3: labDPIX4.Image = LORVEZA.Properties.Resources.an03; break;
            }
        }//鼠标离开
        #endregion

        /// <summary>
        /// The single slider edits whichever level is current. Its position sets that level's label
        /// and, through ScrollValueToValue, its stored value. For example, level index 1 at
        /// position 10 gives "4000" and DPITwo = 0.
        /// </summary>
        private void DPIX1_Scroll(object sender, EventArgs e)
        {
            switch (MyAdvenced.CurrentDPILv)
            {
                case 0: labDPIX1.Text = ValueToDPIvalue(DPIX1.Value); ScrollValueToValue(DPIX1.Value, ref MyAdvenced.DPIOne); break;
                case 1: labDPIX2.Text = ValueToDPIvalue(DPIX1.Value); ScrollValueToValue(DPIX1.Value, ref MyAdvenced.DPITwo); break;
                case 2: labDPIX3.Text = ValueToDPIvalue(DPIX1.Value); ScrollValueToValue(DPIX1.Value, ref MyAdvenced.DPIThree); break;
                case 3: labDPIX4.Text = ValueToDPIvalue(DPIX1.Value); ScrollValueToValue(DPIX1.Value, ref MyAdvenced.DPIFour); break;
            }
        }//DPI拉动滚动条改变值

        /// <summary>
        /// A stored 0 means 4000 DPI and is shown at position 10, since the slider's Minimum is 1.
        /// </summary>
        public void ValueToScroll(int value)
        {
            if (value == 0) value = 10;
            DPIX1.Value = value;
        }//DPI等级绑定时让滚动条的值对应上,由DPI拉动事件调用
        /// <summary>
        /// Inverse of ValueToScroll: positions 1 to 9 are stored as they are and 10 is stored as 0.
        /// Any other position leaves value unchanged.
        /// </summary>
        public void ScrollValueToValue(int SCvalue, ref int value)
        {
            switch (SCvalue)
            {
                case 1: value = 1; break;
                case 2: value = 2; break;
                case 3: value = 3; break;
                case 4: value = 4; break;
                case 5: value = 5; break;
                case 6: value = 6; break;
                case 7: value = 7; break;
                case 8: value = 8; break;
                case 9: value = 9; break;
                case 10: value = 0; break;
            }
        }//根据滚动条的值对应DPI值Entity

        #endregion
        #region 应用事件
        //应用事件
        private void Apply_MouseClick(object sender, MouseEventArgs e)
        {
            // Sends all settings in one 65-byte packet, shows the confirmation, then saves the
            // same data to the current config file. An exception ends the handler without a
            // message and skips the remaining steps.
            try
            {
                int index = 0;
                //频率DIP参数,高度设置
                if (IsDefault) SetComputerData();
                byte[] writedata = new byte[65];
                // For firmware version Two, the packet follows the buffer SynchronizationMouse
                // parses: three 0xa5-marked blocks, then the button records from byte 18. Byte 17
                // is 0x24 = 36, the length of nine 4-byte records.
                if (DeviceInfo._findHidBll._myHid.MyCurrentVer == HIDCommonClass.CurrentVer.Two)
                {
                    writedata[1] = 0x15;
                    writedata[2] = 0x02;
                    writedata[3] = 0xa5;
                    writedata[4] = (byte)MyAdvenced.DPIOne;
                    writedata[5] = (byte)MyAdvenced.DPITwo;
                    writedata[6] = (byte)MyAdvenced.DPIThree;
                    writedata[7] = (byte)MyAdvenced.DPIFour;
                    writedata[8] = (byte)MyAdvenced.CurrentDPILv;
                    writedata[9] = (byte)MyAdvenced.ReportRate;
                    writedata[10] = (byte)MyAdvenced.Height;
                    writedata[11] = 0xa5;
                    writedata[12] = (byte)MyAdvenced.LightLEDZA;
                    writedata[13] = (byte)MyAdvenced.LightLEDZB;
                    writedata[14] = (byte)MyAdvenced.LightLogo;
                    writedata[15] = (byte)MyAdvenced.HeightSwicth;
                    writedata[16] = 0xa5;
                    writedata[17] = 0x24;
                    // Nine records end at byte 53 (18 + 36), inside the 65-byte buffer.
                    index = 18;
                }

                // Records go out in list order, which is the device's offset order. For other
                // firmware versions no header is written and the records start at byte 0.
                foreach (NewMouseEntity temp in MyMouseEntitysList)//各按键的值
                {
                    writedata[index] = temp.USBID;
                    writedata[index + 1] = temp.byte1;
                    writedata[index + 2] = temp.byte2;
                    writedata[index + 3] = temp.byte3;
                    index += 4;
                }
                DeviceInfo._findHidBll._myHid.SendToDevice64(writedata);
                MyShowMessage = new LORVEZA.小界面.G91Message(MyXML.liCurrentLan[65], 1);
                MyShowMessage.ShowDialog();
                // The config is saved only after the user closes the modal confirmation.
                myxml.ModifyConfig(DeviceInfo.m_sCurConfigFile, MyMouseEntitysList, MyAdvenced);
            }
            catch (Exception ex)
            {
                return;
            }

        }
        /// <summary>
        /// Resets Windows to this tool's defaults: 3 wheel lines through action 0x69
        /// (SPI_SETWHEELSCROLLLINES), and a double-click time of 5 * 70 + 200 = 550 ms through
        /// action 32 (SPI_SETDOUBLECLICKTIME). SPIF_TELLALL saves each change and broadcasts it.
        /// IsDefault is cleared so this runs once per restore.
        /// </summary>
        public void SetComputerData()
        {

            IsDefault = false;
            MyAdvenced.WheelSpeed = 3;
            // The set action takes the new line count, 3, as its uiParam; it is sent through two
            // overloads with the same value.
            FileIO.SystemParametersInfo(SPI_GETWHEELSCROLLLINES + 1, MyAdvenced.WheelSpeed, ref MyAdvenced.WheelSpeed, SPIF_TELLALL);//设置滚动条
            FileIO.SystemParametersInfo(SPI_GETWHEELSCROLLLINES + 1, MyAdvenced.WheelSpeed, 0, SPIF_TELLALL);
            MyAdvenced.DoubleClick = 5;
            FileIO.SystemParametersInfo(32, MyAdvenced.DoubleClick * 70 + 200, 0, SPIF_TELLALL);//设置双击
        }

        #endregion

        /// <summary>
        /// Same drag action as MainForm_MouseDown, but the message goes to _handle.
        /// </summary>
        private void picMain_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                CommonClass.ReleaseCapture();
                CommonClass.SendMessage(_handle, 0x112, 0xf011, 0);
            }
        }

        /// <summary>
        /// Same as picMain_MouseDown.
        /// </summary>
        private void picMain_MouseDown_1(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                CommonClass.ReleaseCapture();
                CommonClass.SendMessage(_handle, 0x112, 0xf011, 0);
            }
        }

        /// <summary>
        /// The close button only hides the window; the program keeps running in the tray.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// isMin makes the SizeChanged handlers leave the minimized window alone and lets WndProc's
        /// restore command bring it back.
        /// </summary>
        private void btnMin_Click(object sender, EventArgs e)
        {
            isMin = true;
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Linear scale of 50 per slider step; 10 gives 500.
        /// </summary>
        public int DPIToText(int barValue)
        {
            return barValue * 50;
        }
        //跳转宏界面
        private void btnMacro_Click(object sender, EventArgs e)
        {
            // The macro save handler is removed first, so the name chain stops while the macro
            // editor, which gets the button list and MyAdvenced, works on the macro list.
            try
            {
                //移除回调函数，对宏编辑的列表作操作
                DeviceInfo._findHidBll._myHid.MacroDataSave_Event -= new HIDCommonClass.MacroDataSave(_myHid_MacroSave_event);
                MySettingMacro = new LORVEZA.Mouse.G91MacroEdit(MyMouseEntitysList, MyAdvenced);
                MySettingMacro.Owner = this;
                MySettingMacro.ShowDialog();
            }
            catch (Exception ex)
            { }
        }
        //报告率
        private void btnAdvanecd_Click(object sender, EventArgs e)
        {
            // Report-rate dialog chosen by firmware version, as in btnMouseSetting_MouseClick;
            // both variants get MyAdvenced and the button list.
            if (DeviceInfo._findHidBll._myHid.MyCurrentVer == HIDCommonClass.CurrentVer.Two)
            {
                MySettingRP = new LORVEZA.Mouse.G91Report(MyAdvenced, MyMouseEntitysList);
                MySettingRP.Owner = this;
                MySettingRP.ShowDialog();
            }
            else
            {
                MyOldSettingRP = new LORVEZA.Mouse.G91OldReport(MyAdvenced, MyMouseEntitysList);
                MyOldSettingRP.Owner = this;
                MyOldSettingRP.ShowDialog();
            }
        }

        //给设备发送获取信息携带的数据
        private void GetInfoData()
        {
            // Sends command 0x07, 0x03 through the three-argument SendToDevice64 overload.
            byte[] writedata = new byte[65];
            writedata[0] = 0x00;
            writedata[1] = 0x07;
            writedata[2] = 0x03;
            DeviceInfo._findHidBll._myHid.SendToDevice64(writedata, false, 0x01);//写数据
        }
        //组合按键数据
        public ArrayList GetKeyboardData()
        {
            // Only i == 1 has a case, so this amounts to one PackRelatonData pass over the button
            // list.
            ArrayList alldatalist = new ArrayList();
            for (short i = 1; i <= 5; i++)
            {
                switch (i)
                {
                    case 1: PackRelatonData(alldatalist, MyMouseEntitysList);
                        break;
                    
                }
            }
            return alldatalist;
        }
        //组合数据
        public ArrayList PackRelatonData(ArrayList alldatalist, List<NewMouseEntity> _keyboadentity)
        {
            // Appends four entries per button. Code 0xff adds the code, the macro ID and two
            // zeros; any other code adds the hook ID and three zeros. Returns the same list it was
            // given.
            for (int i = 0; i < _keyboadentity.Count; i++)
            {
                switch (_keyboadentity[i].USBID)
                {
                    case 0xff: alldatalist.Add(_keyboadentity[i].USBID); alldatalist.Add(_keyboadentity[i].USBHookID); alldatalist.Add(0x00); alldatalist.Add(0x00); break;
                    default: alldatalist.Add(_keyboadentity[i].USBHookID); alldatalist.Add(0x00); alldatalist.Add(0x00); alldatalist.Add(0x00); break;
                }
            }
            return alldatalist;
        }
        //保存配置
        public ArrayList SaveConfig()
        {
            // Walks the button list and appends each USBID to a string builder. For 0xff it also
            // appends the hook ID, 0xd9 adds nothing, and other codes add 0. The returned
            // ArrayList is created here and nothing is added to it.
            ArrayList SaveConfigDate = new ArrayList();
            StringBuilder getvalue1 = new StringBuilder();//按键类型
            StringBuilder getvalue2 = new StringBuilder();//  按键后值
            StringBuilder getvalue3 = new StringBuilder(); //功备用
            for (int i = 0; i < MyMouseEntitysList.Count; i++)
            {
                getvalue1.Append(Convert.ToByte(MyMouseEntitysList[i].USBID) + " ");
                switch (MyMouseEntitysList[i].USBID)
                {
                    case 0xff: getvalue2.Append(Convert.ToByte(MyMouseEntitysList[i].USBHookID) + " "); break;
                    case 0xd9: break;//灯光循环+备用值  
                    default: getvalue2.Append("0" + " "); break;
                }
            }
            return SaveConfigDate;
        }

        /// <summary>
        /// Opens the news list modally.
        /// </summary>
        private void picNews_Click(object sender, EventArgs e)
        {
            MySettingMessage = new FL600.G91FrmMessageList();
            MySettingMessage.ShowDialog();
        }

        private void pichelp_Click(object sender, EventArgs e)
        {

            try
            {
                // Opens the help document from the program folder with its associated viewer; a
                // missing file or viewer is ignored.
                System.Diagnostics.Process.Start(Application.StartupPath + @"//DataFile//HelpFile//G91Pro驱动使用说明.xps");
            }
            catch (Exception ex)
            {

            }
        }

        private void pic_Click(object sender, EventArgs e)
        {
            // The light dialog receives MyAdvenced itself to work on.
            MySettingLight = new LORVEZA.Mouse.G91LightSetting(MyAdvenced);
            MySettingLight.ShowDialog();
        }
        /// <summary>
        /// Closes every child dialog that has been created, with any message box it holds, so none
        /// stays open over the no-device view.
        /// </summary>
        public void CloseNextForm()
        {
            if (MyFuction != null) MyFuction.Close();
            if (MySettingLight != null) MySettingLight.Close();
            if (MySettingRP != null) MySettingRP.Close();
            if (MyOldSettingRP != null) MyOldSettingRP.Close();
            if (MySettingConfig != null)
            {
                if (MySettingConfig.MyShowMessage != null) MySettingConfig.MyShowMessage.Close();
                MySettingConfig.Close();
            }
            if (MyOldSettingConfig != null)
            {
                if (MyOldSettingConfig.MyShowMessage != null) MyOldSettingConfig.MyShowMessage.Close();
                MyOldSettingConfig.Close();
            }
            if (MySettingMacro != null)
            {
                if (MySettingMacro.MyShowMessage != null) MySettingMacro.MyShowMessage.Close();
                MySettingMacro.Close();
            }
            if (MySettingMessage != null) MySettingMessage.Close();
            if (MyShowMessage != null) MyShowMessage.Close();
        }

        #endregion
        #region 委托事件
        //接收宏信息的回调函数
        public void _myHid_MacroSave_event(ArrayList MyMacroArrayList ,int MacroID)
        {
            // Reply half of the macro chain. It advances OffsetIndex, finds the macro's name and
            // rebuilds the list as [ID, 0x00, name bytes, macro data]. It then writes that into
            // the current config and requests the next macro. A macro with an empty name writes
            // nothing and requests nothing, so the chain stops there.
            OffsetIndex++;
            MacroNameStruct StructMacroName = MacroNameList.myMouseMacroName.Find(macro => macro.MacroID == MacroID);
            if (StructMacroName.Name != "")
            {
                var bytes = DeviceInfo._findHidBll._myHid.Changecode(StructMacroName.Name);

                for (Int32 i = 0; i < bytes.Length; i++)
                {
                    MyMacroArrayList.Insert(i, bytes[i]);
                }
                // Two inserts at index 0 leave MacroID first and 0x00 second, ahead of the name
                // bytes.
                MyMacroArrayList.Insert(0, (byte)0x00);//长度
                MyMacroArrayList.Insert(0, (byte)MacroID);//宏ID
                //更新xml文件宏记录
                myxml.UpdateProfileMacro(DeviceInfo.m_sCurConfigFile, MyMacroArrayList, MacroID);
                // The list comes from the caller and is emptied once it has been written.
                MyMacroArrayList.Clear();//记得清除数据
                //同步下一个宏
                SynchronizationMacro();
            }

        }
        #endregion
        /// <summary>
        /// Keeps the window draggable while the full-size overlay covers everything else.
        /// </summary>
        private void NoFindDriver_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                CommonClass.ReleaseCapture();
                CommonClass.SendMessage(this.Handle, 0x112, 0xf011, 0);
            }
        }

        #region 托盘处理
        #region 收到消息后对托盘显示或驱动退出进行处理
        /// <summary>
        /// Device change messages go to the HID layer so it can react to plug and unplug.
        /// WM_SYSCOMMAND (274) with SC_RESTORE (61728) restores and shows a form minimized by
        /// btnMin. Message 1125 is the tray command channel: lParam 100 exits, 200 hides and 1001
        /// shows. Everything else still reaches base.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == CommonClass.WM_DEVICECHANGE)//设备改变消息
            {
                DeviceInfo._findHidBll._myHid.OnDeviceChange(m);
            }
            //单击驱动图标
            if (m.Msg == 274)
            {
                if (m.WParam.ToInt64() == 61728)//最小化/还原托盘
                {
                    if (isMin)
                    {
                        isMin = false;
                        this.WindowState = FormWindowState.Normal;
                        this.Show();
                        // Returning here skips base.WndProc, so the default restore does not run a
                        // second time.
                        return;
                    }
                }

            }            
            //托盘消息接收并处理
            if (m.Msg == 1125)
            {
                if (m.LParam.ToInt32() == 100)//退出驱动
                {
                    ExitDriver();
                }
                if (m.LParam.ToInt32() == 200)//隐藏程序
                {
                    this.Hide();
                }
                if (m.LParam.ToInt32() == 1001)//显示程序
                {
                    ShowForm();
                }
            }
            base.WndProc(ref m);
        }
        #endregion
        #region 主面板窗口事件
        //隐藏主界面显示图标
        public void HidIcon()
        {
            // The tray icon is hidden before the process is killed, since a kill skips NotifyIcon
            // cleanup and the icon would linger in the tray.
            MG627Driver.Visible = false;
            Process.GetCurrentProcess().Kill();
        }
        //显示主界面,隐藏图标
        public void ShowForm()
        {  
            // Makes the form visible and restores it from the minimized state.
            this.Show();
            this.WindowState = FormWindowState.Normal;
            this.Show();
        }
        //退出程序
        public void ExitDriver()
        {
            // Kills every process named G91SDriverSt, hides the tray icon, then kills this
            // process. Nothing after the kill runs, and no closing events follow.
            Process[] myProcesses = Process.GetProcessesByName("G91SDriverSt");
            foreach (Process temp in myProcesses)
                temp.Kill();
            MG627Driver.Visible = false;
            Process.GetCurrentProcess().Kill();
        }
        //双击显示出主程序界面
        private void MainIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // IsHide stops the SizeChanged handlers from hiding the form as it is restored.
            IsHide = true;
            ShowForm();
        }
        #endregion
        #endregion
        #region 托盘右键菜单
        //退出驱动
        private void 退出ToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            // Exits as soon as the tray menu item is pressed.
            ExitDriver();
        }
        //最小化程序
        private void 最小化ToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            // isMin stays false, so the SizeChanged handlers then hide the form unless IsHide has
            // been set.
            this.WindowState = FormWindowState.Minimized;
        }

        private void LORVEZA_Mouse_Shown(object sender, EventArgs e)
        {
            // The form is created minimized and hidden the first time it is shown, so the program
            // starts with only the tray icon.
            if (this.Visible) this.Visible = false;
        }

        private void 最大化ToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            // Same as double-clicking the tray icon.
            IsHide = true;
            ShowForm();
        }

        private void LORVEZA_Mouse_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing the window by any route ends the whole program, G91SDriverSt included.
            ExitDriver();
        }

        private void LORVEZA_Mouse_SizeChanged(object sender, EventArgs e)
        {
            // Hides the form on every size change until the user has opened it from the tray
            // (IsHide); a minimize through btnMin (isMin) is left alone.
            if (isMin)
            {

            }
            else
            {
                if (IsHide)
                    return;
                if (this.Visible) this.Visible = false;
            }
        }
        private void NoFindDriver_SizeChanged(object sender, EventArgs e)
        {
            // Fires as the docked overlay follows the form's size, so the same hiding rule runs
            // for it too.
            if (isMin)
            {

            }
            else
            {
                // Same rule as LORVEZA_Mouse_SizeChanged, applied to the overlay that fills the form.
                if (IsHide)
                    return;
                if (this.Visible) this.Visible = false;
            }
        }
        #endregion
    }
}
