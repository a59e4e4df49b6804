using System;
using System.Drawing;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// 图片按钮：悬停、按下时切换图片，文字居中绘制在图片上
    /// </summary>
    public class ImageButton : PictureBox
    {
        private Image normalImage;
        private readonly ToolTip toolTip = new ToolTip();
        private string toolTipText;

        public int flag { get; set; }
        public int value { get; set; }
        public int action { get; set; }
        public int id { get; set; }
        public byte temptag { get; set; }
        public bool IsSmall { get; set; }
        public Image HoverImage { get; set; }
        public Image DownImage { get; set; }
        public DialogResult DialogResult { get; set; }

        public Image NormalImage
        {
            get { return normalImage; }
            set { normalImage = value; Image = value; }
        }

        public string ToolTipText
        {
            get { return toolTipText; }
            set { toolTipText = value; toolTip.SetToolTip(this, value); }
        }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; Invalidate(); }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            if (HoverImage != null) Image = HoverImage;
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            Image = normalImage;
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (DownImage != null) Image = DownImage;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            Image = HoverImage ?? normalImage;
            base.OnMouseUp(e);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Form form = FindForm();
            if (DialogResult != DialogResult.None && form != null)
                form.DialogResult = DialogResult;
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            TextRenderer.DrawText(pe.Graphics, Text, Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }
    }
}
