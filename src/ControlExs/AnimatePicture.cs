/*
 * Draws a PictureBox as a frame animation: the current frame number of an AnimateImage picks which
 * image from a separate list is stretched over the whole control. setEventAndStart must run after
 * both properties are set; it subscribes to the frame-change event and starts playback. Each frame
 * change invalidates the control, so OnPaint redraws it. The double-buffered, user-painted styles
 * keep frame switches from flickering.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace ControlExs
{
    /// <summary>
    /// 重绘图片类，实现多图切换时的无闪烁重绘
    /// </summary>
    public class AnimatePicture : PictureBox
    {
        private AnimateImage _animateImage;  //设置图片属性
        /// <summary>
        /// 需要动态显示的图片集合
        /// </summary>
        public AnimateImage animateImage
        {
            get { return _animateImage; }
            set { _animateImage = value; }
        }

        /// <summary>
        /// Holds the frames that are actually drawn, indexed by the AnimateImage's CurrentFrame.
        /// </summary>
        private List<Image> _imgList;    //动态图片容器
        /// <summary>
        /// 动态图片容器
        /// </summary>
        public List<Image> liImg
        {
            get { return _imgList; }
            set { _imgList = value; }
        }

        /// <summary>
        /// 设定图片控件形状样式
        /// </summary>
        public AnimatePicture()
        {
            SetStyles();
        }

        private void SetStyles()
        {
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.UpdateStyles();
        }

        /// <summary>
        /// 重绘
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            // base.OnPaint is never called, so if either property is null nothing is drawn by this
            // method.
            if (animateImage != null && liImg != null)
            {
                Image item = animateImage.Image;

                // Lock the object.
                bool acquired = false;
                try
                {
                    // The ref flag makes sure Exit runs only if the lock was really taken.
                    System.Threading.Monitor.Enter(item, ref acquired);

                    // The list must contain at least CurrentFrame + 1 images, or the indexer
                    // throws.
                    pe.Graphics.DrawImage(_imgList[animateImage.CurrentFrame], 
                        0, 0, this.Width, this.Height);   //循环绘制列表中的图片
                }
                finally
                {
                    if (acquired)
                        System.Threading.Monitor.Exit(item);
                }
            }
        }

        /// <summary>
        /// 设置赞时图片集
        /// </summary>
        public void setEventAndStart()
        {
            // Every call adds one more handler, so calling it twice invalidates twice per frame.
            if (animateImage != null && liImg != null)
            {
                animateImage.OnFrameChanged += new EventHandler(animateImage_OnFrameChanged);
                animateImage.Play();
            }
        }

        void animateImage_OnFrameChanged(object sender, EventArgs e)
        {
            this.Invalidate();
        }
    }
}
