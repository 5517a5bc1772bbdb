/*
 * Shows a live view of one screen: once loaded, a 30 ms timer asks the assigned ScreenCapturer for
 * a frame and paints it into the stretched pixelBox. Pressing N moves the capturer to its next
 * screen, and the capturer's change event rewrites the title. The capturer should be set before
 * the form loads, so that the initial size and title use it. Closing unhooks the event and stops
 * the timer, and FormClosed then releases the capturer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MonitorCore
{
    public partial class FrmView : Form
    {
        public FrmView()
        {
            InitializeComponent();
        }

        #region Fields (2) 

        private ScreenCapturer m_ScreenCapturer;
        private Timer m_Timer = new Timer();

        #endregion Fields 

        #region Properties (1) 

        public ScreenCapturer ScreenCapturer
        {
            get
            {
                return m_ScreenCapturer;
            }
            set
            {
                // Unhooking the previous capturer first stops it from updating this form's title
                // after it is replaced, and the new one is hooked exactly once.
                UnRegisterEventHandlers();

                m_ScreenCapturer = value;

                RegisterEventHandlers();
            }
        }

        #endregion Properties 

        #region Methods (10) 

        /// <summary>
        /// Returns half the active screen in each dimension, e.g. 1920x1080 gives 960x540; with no
        /// capturer it returns an empty Size.
        /// </summary>
        private Size CalculateInitialFormSize()
        {
            var initialSize = new Size();            

            if(m_ScreenCapturer != null)
            {
                var screenSize = m_ScreenCapturer.ActiveScreen.Bounds.Size;

                initialSize.Width = screenSize.Width / 2;

                initialSize.Height = screenSize.Height / 2;
            }            

            return initialSize;
        }

        private void RegisterEventHandlers()
        {
            if(m_ScreenCapturer != null)
            {
                m_ScreenCapturer.OnActiveScreenChanged += new EventHandler<EventArgs<string>>(ScreenCapturer_OnActiveScreenChanged);
            }
        }

        private void ScreenCapturer_OnActiveScreenChanged(object sender, EventArgs<string> e)
        {
            Text = "Monitor: " + e.Value + " | Press N to switch between monitors";
        }

        private void FrmView_Load(object sender, EventArgs e)
        {
            m_Timer.Interval = 30;
            m_Timer.Tick += new EventHandler(Timer_Tick);
            m_Timer.Enabled = true;

            Size = CalculateInitialFormSize();
            CenterToScreen();
        }

        private void FrmView_FormClosing(object sender, FormClosingEventArgs e)
        {
            UnRegisterEventHandlers();
            // Disabling the timer here means no tick calls Capture after FrmView_FormClosed has
            // released the capturer.
            m_Timer.Enabled = false;
        }

        private void FrmView_FormClosed(object sender, FormClosedEventArgs e)
        {
            if(m_ScreenCapturer != null)
            {
                m_ScreenCapturer.Release();
            }
        }

        private void FrmView_Shown(object sender, EventArgs e)
        {
            if(m_ScreenCapturer != null)
            {
                // Sets the title once from the current screen name; later changes arrive through
                // ScreenCapturer_OnActiveScreenChanged.
                Text = "Monitor: " + m_ScreenCapturer.ActiveScreenName + " | Press N to switch between monitors";
            }
        }

        private void FrmView_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.N && m_ScreenCapturer != null)
            {
                // Wraps to the first screen after the last, e.g. with 3 screens index 2 becomes 0.
                m_ScreenCapturer.ActiveScreenIndex = (m_ScreenCapturer.ActiveScreenIndex + 1) % m_ScreenCapturer.ScreenCount;
            }
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            if (m_ScreenCapturer != null)
            {
                // Each tick replaces the image with a fresh capture and forces an immediate
                // repaint.
                pixelBox.Image = m_ScreenCapturer.Capture();
                pixelBox.Refresh();
            }
        }

        private void UnRegisterEventHandlers()
        {
            if (m_ScreenCapturer != null)
            {
                m_ScreenCapturer.OnActiveScreenChanged -= new EventHandler<EventArgs<string>>(ScreenCapturer_OnActiveScreenChanged);
            }
        }

        #endregion Methods 
    }
}
