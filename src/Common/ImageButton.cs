/*
 * Picture button that draws its Text centered on one line over the current image and can close its
 * form with a dialog result.
 */
using System;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// 图片按钮：悬停、按下时切换图片，文字居中绘制在图片上
    /// </summary>
    public class ImageButton : PictureBoxEx
    {
        public int flag { get; set; }
        public int value { get; set; }
        public int action { get; set; }
        public int id { get; set; }
        public byte temptag { get; set; }
        public DialogResult DialogResult { get; set; }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; Invalidate(); }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Returns to the hover image after a press, since the pointer is still over the
            // button; NormalImage is used only when no hover image is set.
            Image = HoverImage ?? NormalImage;
            base.OnMouseUp(e);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Form form = FindForm();
            // Setting the form's DialogResult closes a modal form; None leaves it open.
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
