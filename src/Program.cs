/*
 * Entry point: builds the form, gives it a screen capturer, then runs it as the main window.
 */
using System;
using System.Windows.Forms;

namespace MonitorCore
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            var view = new FrmView();
            view.ScreenCapturer = new ScreenCapturer();

            Application.Run(view);
        }
    }
}
