/*
 * Picture variant of the news form: it lays a zooming picture box over the hidden text label and
 * fills it at load with image bytes fetched from the item's picture URL.
 */
using AutoUpdate;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace FL600
{
    /// <summary>
    /// 图片新闻：标题与从服务器取得的图片（在文字位置上）
    /// </summary>
    public class G91TaskFormPic : G91TaskForm
    {
        private PictureBox picNews;

        public G91TaskFormPic()
        {
            picNews = new PictureBox();
            picNews.Name = "picNews";
            // labText already exists here because the base constructor has run
            // InitializeComponent.
            picNews.Bounds = labText.Bounds;
            picNews.SizeMode = PictureBoxSizeMode.Zoom;
            picNews.BackColor = Color.Transparent;
            labText.Visible = false;
            Controls.Add(picNews);
            Name = "G91TaskFormPic";
        }

        protected override void OnLoad(EventArgs e)
        {
            byte[] picture = GetUserInfro.Fetch(taskEntity.PictureUrl);
            if (picture != null)
                picNews.Image = Image.FromStream(new MemoryStream(picture));
            base.OnLoad(e);
        }
    }
}
