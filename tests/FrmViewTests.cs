/*
 * xUnit tests drive FrmView through a subclass that exposes its first control and forwards key
 * presses. Each test shows the form and then pumps the message loop so that events and timer ticks
 * run before the asserts on the title, image size and pixels. The expected sizes assume two
 * displays: a first of 1280x800 at the origin and a second of 1024x768.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace MonitorCore.Tests
{
    public class FrmViewTests
    {
        private const string Title = "Monitor: Display {0} | Press N to switch between monitors";

        private class TestView : FrmView
        {
            public PictureBox Picture
            {
                get
                {
                    // Assumes the picture box is the form's first control; otherwise the cast
                    // throws.
                    return (PictureBox)Controls[0];
                }
            }

            public void Press(Keys key)
            {
                // Calls the form's key handler directly, so the title can be checked without
                // pumping.
                OnKeyDown(new KeyEventArgs(key));
            }
        }

        // Lets the form's events and timer ticks through for a moment.
        private static void Pump()
        {
            // Runs about 400 ms of DoEvents with short sleeps between calls, which is long enough
            // for timer ticks to fire.
            var end = DateTime.Now.AddMilliseconds(400);
            while(DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        private static TestView Start(ScreenCapturer capturer)
        {
            var view = new TestView();
            view.ScreenCapturer = capturer;
            view.Show();
            Pump();
            return view;
        }

        // A red square on the screen, away from the view, for the capture to show.
        private static Form ShowMarker(int x, int y)
        {
            var marker = new Form();
            marker.FormBorderStyle = FormBorderStyle.None;
            marker.StartPosition = FormStartPosition.Manual;
            marker.Bounds = new Rectangle(x, y, 60, 60);
            marker.BackColor = Color.Red;
            marker.Show();
            return marker;
        }

        [Fact]
        public void StartsAtHalfTheFirstScreenTitledWithItsName()
        {
            using(var view = Start(new ScreenCapturer()))
            {
                Assert.Equal(new Size(640, 400), view.Size);
                Assert.Equal(string.Format(Title, 0), view.Text);
            }

            // The setter accepts null, so a view without a capturer must show too.
            using(var view = Start(null))
            {
                Assert.Equal("ShowForm", view.Text);
            }
        }

        [Fact]
        public void ShowsALiveCaptureOfTheActiveScreen()
        {
            using(var view = Start(new ScreenCapturer()))
            using(var marker = ShowMarker(1100, 40))
            {
                Pump();
                Assert.Equal(new Size(1280, 800), view.Picture.Image.Size);
                // The marker spans 1100 to 1160 by 40 to 100, so pixel 1130,70 is its middle,
                // because the capture maps the first screen's origin to pixel 0,0.
                Assert.Equal(Color.Red.ToArgb(), ((Bitmap)view.Picture.Image).GetPixel(1130, 70).ToArgb());
            }
        }

        [Fact]
        public void NSwitchesToTheNextScreenAndWrapsOtherKeysDoNothing()
        {
            using(var view = Start(new ScreenCapturer()))
            {
                view.Press(Keys.N);
                Pump();
                // One N press moves from display 0 to 1. The image size changes because Capture
                // makes a new bitmap for a screen of another size.
                Assert.Equal(string.Format(Title, 1), view.Text);
                Assert.Equal(new Size(1024, 768), view.Picture.Image.Size);

                view.Press(Keys.M);
                // M needs no Pump, since the handler runs synchronously; an unchanged title means
                // the key was ignored.
                Assert.Equal(string.Format(Title, 1), view.Text);

                view.Press(Keys.N);
                Pump();
                // A second N wraps from the last display back to 0.
                Assert.Equal(string.Format(Title, 0), view.Text);
                Assert.Equal(new Size(1280, 800), view.Picture.Image.Size);
            }
        }

        [Fact]
        public void ClosingDetachesStopsTicksAndReleasesTheBitmap()
        {
            var capturer = new ScreenCapturer();
            var view = Start(capturer);
            var pixelBox = view.Picture;
            var picture = pixelBox.Image;

            view.Close();
            // Changing the index after Close must leave the title alone, which shows that the
            // handler was removed.
            capturer.ActiveScreenIndex = 1;
            Pump();

            Assert.Equal(string.Format(Title, 0), view.Text);
            Assert.Null(pixelBox.Image);
            // Reading Width of a disposed Bitmap throws ArgumentException, which proves that
            // Release ran.
            Assert.Throws<ArgumentException>(() => picture.Width);
        }

        [Fact]
        public void AnotherCapturerTakesOverTheTitle()
        {
            var first = new ScreenCapturer();
            var second = new ScreenCapturer();
            using(var view = Start(first))
            {
                // After the swap, only the second capturer's event may retitle the view.
                view.ScreenCapturer = second;
                first.ActiveScreenIndex = 1;
                Assert.Equal(string.Format(Title, 0), view.Text);

                second.ActiveScreenIndex = 1;
                Assert.Equal(string.Format(Title, 1), view.Text);

                view.ScreenCapturer = null;
            }
        }
    }
}
