/*
 * Reads the per-frame delays from a GIF and steps a frame index through them on a background
 * thread, raising an event after each step. The constructor fills the delay table. Play starts the
 * loop, which repeats every frame until StopAnimate is set and the current pass ends. CurrentFrame
 * is written under a lock on the image, so readers that hold the same lock see a stable index.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;

namespace ControlExs
{
    /// <summary>
    /// 动画图片类：在后台线程中按GIF帧延时推进当前帧
    /// </summary>
    public class AnimateImage
    {
        private readonly Image image;
        private readonly int frameCount;
        private readonly int[] delays;

        public AnimateImage(Image gif)
        {
            image = gif;
            FrameDimension dimension = new FrameDimension(gif.FrameDimensionsList[0]);
            frameCount = gif.GetFrameCount(dimension);
            delays = new int[frameCount];
            try
            {
                // PropertyTagFrameDelay (0x5100): one 4-byte delay a frame, in 1/100 s.
                byte[] delayBytes = gif.GetPropertyItem(0x5100).Value;
                // The bound stops at the last complete 4-byte entry, and frames without an entry
                // keep delay 0; a stored 10 becomes 100 ms.
                for (int i = 0; i < frameCount && i * 4 + 3 < delayBytes.Length; i++)
                    delays[i] = BitConverter.ToInt32(delayBytes, i * 4) * 10;
            }
            catch (ArgumentException)
            {
            }
        }

        /// <summary>
        /// 动画图片，更新当前帧时锁定它
        /// </summary>
        public Image Image
        {
            get { return image; }
        }

        /// <summary>
        /// 当前帧序号
        /// </summary>
        public int CurrentFrame { get; private set; }

        /// <summary>
        /// 设为true后，播放到本轮最后一帧时停止
        /// </summary>
        public bool StopAnimate { get; set; }

        public event EventHandler OnFrameChanged;

        public void Play()
        {
            Thread thread = new Thread(Run);
            thread.IsBackground = true;
            thread.Start();
        }

        private void Run()
        {
            while (true)
            {
                for (int i = 0; i < frameCount; i++)
                {
                    lock (Image)
                    {
                        CurrentFrame = i;
                    }
                    // Handlers run on this background thread, not on the UI thread.
                    if (OnFrameChanged != null)
                        OnFrameChanged(this, EventArgs.Empty);
                    // Delays under 20 ms are raised to 20 ms, so a 0 left by a missing entry still
                    // waits.
                    Thread.Sleep(Math.Max(delays[i], 20));
                }
                // Checked only after a full pass, so the last frame is reached before the thread
                // ends.
                if (StopAnimate)
                    return;
            }
        }
    }
}
