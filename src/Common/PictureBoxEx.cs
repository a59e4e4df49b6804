/*
 * Picture box that swaps its image and back color as the pointer enters, leaves and presses.
 * NormalImage is the image put back on leave. The hover image, down image and both back colors are
 * optional and are applied only when set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// 图片控件：悬停、按下时切换图片与背景色（ImageButton的基类）
    /// </summary>
    public class PictureBoxEx : PictureBox
    {
        /// <summary>
        /// Image put back on leave; kept apart from Image, which the mouse handlers overwrite.
        /// </summary>
        private Image normalImage;
        private readonly ToolTip toolTip = new ToolTip();
        private string toolTipText;

        public Image HoverImage { get; set; }
        public Image DownImage { get; set; }
        public Color HoverBackColor { get; set; }
        public Color LeaveBackColor { get; set; }
        public bool IsSmall { get; set; }

        public Image NormalImage
        {
            get { return normalImage; }
            set { normalImage = value; Image = value; }
        }

        public string ToolTipText
        {
            get { return toolTipText; }
            // Registers the text with this control's own ToolTip instance, replacing any text set
            // earlier.
            set { toolTipText = value; toolTip.SetToolTip(this, value); }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            if (HoverImage != null) Image = HoverImage;
            // Color.Empty is the default, so an unset hover or leave color keeps the current
            // BackColor.
            if (!HoverBackColor.IsEmpty) BackColor = HoverBackColor;
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            if (normalImage != null) Image = normalImage;
            if (!LeaveBackColor.IsEmpty) BackColor = LeaveBackColor;
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Nothing restores the image on button release, so the down image stays until the
            // pointer leaves.
            if (DownImage != null) Image = DownImage;
            base.OnMouseDown(e);
        }
    }
}
