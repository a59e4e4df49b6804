/*
 * Shows the mouse's current firmware version and the version of the first .bin file in the update
 * folder, and on Update streams that file to the device over HID. The transfer runs synchronously
 * on the UI thread: a start packet with the length, numbered data packets, an end packet, and then
 * the device is reopened and the version label refreshed. The device's isMouseUpdate and
 * endthreadMouse flags stay set for the whole transfer and are cleared after the reopen.
 */
using CCWin;
using Common;
using Common.HID;
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace LORVEZA.FW
{
    /// <summary>
    /// 固件升级：升级文件夹中第一个 *.bin，前两个字节为版本（高字节在前）；依次发送 0F 01 长度、0F 02 分块、0F 03，然后重新打开鼠标
    /// </summary>
    public class G91UpdateFW : SkinMain
    {
        public LORVEZA.小界面.G91Message MyShowMessage;                                      //提示
        /// <summary>
        /// 59 fills a 65-byte buffer: byte 0 is left zero, five header bytes take 1–5, and the data
        /// takes 6–64.
        /// </summary>
        private const int ChunkSize = 59;
        private Label labNow;
        private Label labNew;
        private ProgressBar progressUpdate;
        private Common.ImageButton btnUpdate;
        private PictureBoxEx btnClose;
        private IContainer components = null;

        public G91UpdateFW()
        {
            InitializeComponent();
            HIDCommonClass hid = DeviceInfo._findHidBll._myHid;
            labNow.Text = "当前固件：" + (hid.IsOpen ? VersionText(hid.FWver) : "-");
            byte[] image = ReadImage();
            // File bytes 01 05 give 0x105, which is shown as FW1.0.5.
            labNew.Text = "新固件：" + (image != null ? VersionText(image[0] << 8 | image[1]) : "-");
        }

        /// <summary>
        /// 与主界面版本号写法相同：每个十六进制位为一段，0x213 → FW2.1.3
        /// </summary>
        public static string VersionText(int version)
        {
            string digits = version.ToString("X2");
            // X2 pads to at least two hex digits. Exactly two digits get a leading 0 segment, so
            // 0x21 becomes "21" and then FW0.2.1, and 0x5 becomes FW0.0.5; longer values split at
            // every digit.
            return "FW" + (digits.Length == 2 ? "0." + digits[0] + "." + digits[1] : string.Join(".", digits.ToCharArray()));
        }

        private static byte[] ReadImage()
        {
            string folder = DeviceInfo.m_sUpdataFolderDir;
            // Files are sorted by full path with the default string comparer. A missing folder, a
            // folder with no .bin file, or a file under 2 bytes all yield null.
            string file = Directory.Exists(folder) ? Directory.GetFiles(folder, "*.bin").OrderBy(f => f).FirstOrDefault() : null;
            byte[] image = file != null ? File.ReadAllBytes(file) : null;
            return image != null && image.Length >= 2 ? image : null;
        }

        private void ShowMessage(string text)
        {
            MyShowMessage = new LORVEZA.小界面.G91Message(text, 1);
            MyShowMessage.ShowDialog();
        }

        private void btnUpdate_MouseUp(object sender, MouseEventArgs e)
        {
            HIDCommonClass hid = DeviceInfo._findHidBll._myHid;
            byte[] image = ReadImage();
            if (!hid.IsOpen)
            {
                ShowMessage("未检测到鼠标！");
                return;
            }
            if (image == null)
            {
                ShowMessage("没有找到固件文件！");
                return;
            }
            hid.isMouseUpdate = true;
            hid.endthreadMouse = true;
            byte[] start = new byte[65];
            // The length goes out as four bytes, high byte first, so 130 bytes gives 00 00 00 82.
            new byte[] { 0x0F, 0x01, (byte)(image.Length >> 24), (byte)(image.Length >> 16), (byte)(image.Length >> 8), (byte)image.Length }.CopyTo(start, 1);
            hid.SendToDevice64(start);
            // Ceiling division: 130 bytes gives (130 + 58) / 59 = 3 chunks of 59, 59 and 12 bytes.
            int chunks = (image.Length + ChunkSize - 1) / ChunkSize;
            progressUpdate.Maximum = chunks;
            for (int seq = 0; seq < chunks; seq++)
            {
                int count = Math.Min(ChunkSize, image.Length - seq * ChunkSize);
                byte[] chunk = new byte[65];
                // The sequence number takes two bytes, so numbers above 65535 wrap. The fifth
                // header byte is this chunk's byte count.
                new byte[] { 0x0F, 0x02, (byte)(seq >> 8), (byte)seq, (byte)count }.CopyTo(chunk, 1);
                Array.Copy(image, seq * ChunkSize, chunk, 6, count);
                hid.SendToDevice64(chunk);
                progressUpdate.Value = seq + 1;
                // The loop blocks the message pump, so Refresh forces the bar to repaint at once.
                progressUpdate.Refresh();
            }
            byte[] end = new byte[65];
            end[1] = 0x0F;
            end[2] = 0x03;
            hid.SendToDevice64(end);
            // 鼠标以新固件重启后重新打开，FWver 为新版本
            hid.ExitfindMyDeviceMouse();
            hid.isMouseUpdate = false;
            hid.endthreadMouse = false;
            labNow.Text = "当前固件：" + VersionText(hid.FWver);
            ShowMessage("固件升级完成！");
        }

        private void btnClose_MouseUp(object sender, MouseEventArgs e)
        {
            this.Close();
        }

        private void G91UpdateFW_MouseDown(object sender, MouseEventArgs e)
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
            this.labNow = new System.Windows.Forms.Label();
            this.labNew = new System.Windows.Forms.Label();
            this.progressUpdate = new System.Windows.Forms.ProgressBar();
            this.btnUpdate = new Common.ImageButton();
            this.btnClose = new Common.PictureBoxEx();
            this.SuspendLayout();
            // 
            // labNow
            // 
            this.labNow.AutoSize = true;
            this.labNow.BackColor = System.Drawing.Color.Transparent;
            this.labNow.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labNow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(248)))), ((int)(((byte)(57)))));
            this.labNow.Location = new System.Drawing.Point(40, 45);
            this.labNow.Name = "labNow";
            // 
            // labNew
            // 
            this.labNew.AutoSize = true;
            this.labNew.BackColor = System.Drawing.Color.Transparent;
            this.labNew.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labNew.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(248)))), ((int)(((byte)(57)))));
            this.labNew.Location = new System.Drawing.Point(40, 75);
            this.labNew.Name = "labNew";
            // 
            // progressUpdate
            // 
            this.progressUpdate.Location = new System.Drawing.Point(40, 110);
            this.progressUpdate.Name = "progressUpdate";
            this.progressUpdate.Size = new System.Drawing.Size(252, 16);
            // 
            // btnUpdate
            // 
            this.btnUpdate.BackColor = System.Drawing.Color.Transparent;
            this.btnUpdate.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUpdate.ForeColor = System.Drawing.Color.White;
            this.btnUpdate.HoverImage = global::LORVEZA.Properties.Resources.qtsz02;
            this.btnUpdate.Location = new System.Drawing.Point(116, 140);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.NormalImage = global::LORVEZA.Properties.Resources.qtsz02;
            this.btnUpdate.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnUpdate.Text = "升级";
            this.btnUpdate.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnUpdate_MouseUp);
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
            // G91UpdateFW
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(332, 190);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.progressUpdate);
            this.Controls.Add(this.labNew);
            this.Controls.Add(this.labNow);
            this.Name = "G91UpdateFW";
            this.SkinBack = global::LORVEZA.Properties.Resources.NewFuction;
            this.SkinMobile = false;
            this.SkinShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "G91UpdateFW";
            this.TopMost = true;
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.G91UpdateFW_MouseDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
