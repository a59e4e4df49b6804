/*
 * Combo box painted dark grey, with a lighter grey for the selected item. OnDrawItem runs only
 * when DrawMode is an owner-draw mode.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// 自绘下拉框，支持透明背景色
    /// </summary>
    public class MyComoBoxEx : ComboBox
    {
        /// <summary>
        /// 透明背景色改用深色底绘制，下拉框本身不支持透明
        /// </summary>
        public override Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value.A < 255 ? Color.FromArgb(48, 48, 48) : value; }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            Color back = (e.State & DrawItemState.Selected) != 0 ? Color.FromArgb(80, 80, 80) : Color.FromArgb(48, 48, 48);
            using (SolidBrush brush = new SolidBrush(back))
                e.Graphics.FillRectangle(brush, e.Bounds);
            // Index is -1 when no item is drawn, such as an empty edit area, so only the
            // background is filled.
            if (e.Index >= 0)
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), Font, e.Bounds, ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            base.OnDrawItem(e);
        }
    }
}
