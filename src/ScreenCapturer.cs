/*
 * Copies the pixels of one chosen display into a reused bitmap, and raises an event when the
 * chosen display changes. ActiveScreen looks up Screen.AllScreens on every read, so the name and
 * bounds always follow the current index. Capture hands out the bitmap that the capturer owns;
 * Release disposes it, and the next Capture makes a new one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MonitorCore
{
    public class ScreenCapturer
    {
        #region Fields (2) 

        private int m_ActiveScreenIndex;
        private Bitmap m_Bitmap;

        #endregion Fields 

        #region Events (1) 

        public event EventHandler<EventArgs<string>> OnActiveScreenChanged;

        #endregion Events 

        #region Properties (4) 

        public Screen ActiveScreen
        {
            get
            {
                // An index outside 0 to ScreenCount minus 1 makes this lookup throw, and so does
                // every property that reads the active screen.
                return Screen.AllScreens[m_ActiveScreenIndex];
            }
        }

        public int ActiveScreenIndex
        {
            get
            {
                return m_ActiveScreenIndex;
            }
            set
            {
                m_ActiveScreenIndex = value;

                // The handler is copied before the null test. The name is read after the field is
                // set, so listeners get the new screen's name.
                var handler = OnActiveScreenChanged;
                if(handler != null)
                {
                    handler(this, new EventArgs<string>(ActiveScreenName));
                }
            }
        }

        public string ActiveScreenName
        {
            get
            {
                return ActiveScreen.DeviceName;
            }
        }

        public int ScreenCount
        {
            get
            {
                return Screen.AllScreens.Length;
            }
        }

        #endregion Properties 

        #region Methods (2) 

        public Image Capture()
        {
            var bounds = ActiveScreen.Bounds;

            // Keep one bitmap and draw into it again; only a screen of another size needs a new one.
            if(m_Bitmap == null || m_Bitmap.Size != bounds.Size)
            {
                Release();
                m_Bitmap = new Bitmap(bounds.Width, bounds.Height);
            }

            using(var graphics = Graphics.FromImage(m_Bitmap))
            {
                graphics.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);
            }

            // The caller gets the capturer's own bitmap, which later captures overwrite and
            // Release disposes.
            return m_Bitmap;
        }

        public void Release()
        {
            if(m_Bitmap != null)
            {
                m_Bitmap.Dispose();
                m_Bitmap = null;
            }
        }

        #endregion Methods 
    }
}
