/*
 * Builds a dark context menu: the constructor sets the background and a professional renderer
 * whose color table supplies fixed greys. The table reads the owning menu's IsMarginColor each
 * time a margin color is asked for. Changing that property therefore shows on the next repaint
 * without a new renderer.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// 深色右键菜单，白色菜单文字可读
    /// </summary>
    public class ContextMenuStrip : System.Windows.Forms.ContextMenuStrip
    {
        public ContextMenuStrip(IContainer container) : base(container)
        {
            BackColor = Color.FromArgb(48, 48, 48);
            Renderer = new ToolStripProfessionalRenderer(new DarkColors(this));
        }

        /// <summary>
        /// 是否绘制图片边距的颜色
        /// </summary>
        public bool IsMarginColor { get; set; }

        private class DarkColors : ProfessionalColorTable
        {
            private readonly ContextMenuStrip owner;

            public DarkColors(ContextMenuStrip owner)
            {
                this.owner = owner;
            }

            public override Color ToolStripDropDownBackground { get { return Color.FromArgb(48, 48, 48); } }
            public override Color MenuItemSelected { get { return Color.FromArgb(80, 80, 80); } }
            public override Color MenuItemBorder { get { return Color.FromArgb(100, 100, 100); } }
            public override Color MenuBorder { get { return Color.FromArgb(30, 30, 30); } }
            /// <summary>
            /// With IsMarginColor false the image margin takes the background color and blends in.
            /// Middle and End repeat Begin, so the margin is flat rather than a gradient.
            /// </summary>
            public override Color ImageMarginGradientBegin { get { return owner.IsMarginColor ? Color.FromArgb(64, 64, 64) : ToolStripDropDownBackground; } }
            public override Color ImageMarginGradientMiddle { get { return ImageMarginGradientBegin; } }
            public override Color ImageMarginGradientEnd { get { return ImageMarginGradientBegin; } }
        }
    }
}
