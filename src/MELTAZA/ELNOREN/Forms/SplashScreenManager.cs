/*
 * Shows a splash form on its own background thread, whose ShowDialog call runs a separate message
 * loop so the splash keeps painting while the caller's thread is busy. All state is static, so
 * only one splash exists at a time. invokeLock guards the form reference, and startupLock carries
 * a handshake in which ShowSplashScreen waits until the new thread has created the form's handle
 * or two seconds have passed. Every setter first calls ShowSplashScreen, so an update also brings
 * the splash up, then posts the change to the splash thread with BeginInvoke; the thread clears
 * the reference once the dialog closes.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace MELTAZA.ELNOREN.Forms
{
    public class SplashScreenManager
    {
        /// <summary>
        /// Created and shown on the splash thread and set back to null there after the dialog ends;
        /// other threads read it under invokeLock and reach the form only through BeginInvoke.
        /// </summary>
        private static FrmSimpleSplash frmSplash = null;
        private static readonly object invokeLock = new object();
        private readonly static object startupLock = new object();
        private static bool showInTaskbar = false;
        private static Thread threadSplashScreen = null;
        private static bool showSmallSplashScreen = false;
        /// <summary>
        /// Screen point the splash is centred on; Point.Empty means centre on the screen instead,
        /// so an owner whose computed centre is exactly (0,0) also gets a screen-centred splash.
        /// </summary>
        private static Point startPositionCentre = Point.Empty;
        private static Control ownerControl = null;
        public static bool ShowInTaskbar
        {
            get { return SplashScreenManager.showInTaskbar; }
            set { SplashScreenManager.showInTaskbar = value; }
        }
        public static bool ShowSmallSplashScreen
        {
            get { return SplashScreenManager.showSmallSplashScreen; }
            set { SplashScreenManager.showSmallSplashScreen = value; }
        }
        public static Control OwnerControl
        {
            get
            {
                return ownerControl;
            }
            set
            {
                ownerControl = value;
            }
        }
        public static void ShowSplashScreen()
        {
            Monitor.Enter(SplashScreenManager.invokeLock);
            try
            {
                // No need to load more than one instance of the SplashScreen as this could cause a locked thread
                if (frmSplash == null || frmSplash.IsDisposed)
                {
                    // Abort the previous Thread if it exists
                    if (threadSplashScreen != null)
                        threadSplashScreen.Abort();

                    // Held while the thread starts, so the splash thread, which also enters
                    // startupLock, cannot signal before this thread is waiting.
                    Monitor.Enter(SplashScreenManager.startupLock);
                    try
                    {
                        // Example: an owner whose top-left is at screen point (100, 200) and whose
                        // size is 400 by 300 gives a centre of (300, 350).
                        if (OwnerControl == null)
                        {
                            startPositionCentre = Point.Empty;
                        }
                        else
                        {
                            Size offset = OwnerControl.Size;
                            Point startupPosition = OwnerControl.PointToScreen(new Point(0, 0));
                            startPositionCentre.X = startupPosition.X + offset.Width / 2;
                            startPositionCentre.Y = startupPosition.Y + offset.Height / 2;
                        }

                        // Show the SplashScreen in a new Thread
                        threadSplashScreen = new Thread(new ThreadStart(SplashScreenManager.DisplaySplashScreen));
                        threadSplashScreen.IsBackground = true;
                        // Monitor.Wait below releases startupLock, letting DisplaySplashScreen
                        // enter it. It returns when frmSplash_HandleCreated pulses or after 2000
                        // ms, whichever comes first, so the caller continues even if the form is
                        // not up yet.
                        threadSplashScreen.Start();

                        // Wait a little for the Splash Screen to enter a message loop and then return control to the main application 

                        Monitor.Wait(SplashScreenManager.startupLock, 2000);
                    }
                    finally
                    {
                        Monitor.Exit(SplashScreenManager.startupLock);
                    }
                }
                else
                {
                    // An existing but hidden splash is shown again on its own thread; without a
                    // handle there is nothing to invoke on, so nothing happens.
                    if (!frmSplash.Visible)
                        if (frmSplash.IsHandleCreated)
                            frmSplash.BeginInvoke(frmSplash.ShowFormMethod);
                }
            }
            finally
            {
                Monitor.Exit(SplashScreenManager.invokeLock);
            }
        }

        public static void ShowProgressAsMarquee()
        {
            ShowSplashScreen();
            Monitor.Enter(SplashScreenManager.invokeLock);
            try
            {
                // Show the progress marquee if the splash screen is valid
                if (frmSplash != null && frmSplash.IsHandleCreated && !frmSplash.IsDisposed)
                {
                    // The handle check matters because BeginInvoke needs a window handle; requests
                    // made before the splash thread has created one, for example after the
                    // two-second wait timed out, are dropped.
                    frmSplash.BeginInvoke(frmSplash.ShowMarqueeProgressMethod);
                }
            }
            finally
            {
                Monitor.Exit(SplashScreenManager.invokeLock);
            }
        }

        public static void SetSplashProgress(int current, int maximum)
        {
            ShowSplashScreen();
            Monitor.Enter(SplashScreenManager.invokeLock);
            try
            {
                // Set splash status only if the screen is valid
                if (frmSplash != null && frmSplash.IsHandleCreated && !frmSplash.IsDisposed)
                {
                    frmSplash.BeginInvoke(frmSplash.SetProgressMethod, new object[2] { current, maximum });
                }
            }
            finally
            {
                Monitor.Exit(SplashScreenManager.invokeLock);
            }
        }

        public static void SetSplashStatus(string status)
        {
            ShowSplashScreen();
            Monitor.Enter(SplashScreenManager.invokeLock);
            try
            {
                // Set splash status only if the screen is valid
                if (frmSplash != null && frmSplash.IsHandleCreated && !frmSplash.IsDisposed)
                {
                    frmSplash.BeginInvoke(frmSplash.SetStatusMethod, new object[] { status });
                }
            }
            finally
            {
                Monitor.Exit(SplashScreenManager.invokeLock);
            }
        }
        public static void SetSplashImage(Image image)
        {
            ShowSplashScreen();
            Monitor.Enter(SplashScreenManager.invokeLock);
            try
            {
                // Set splash status only if the screen is valid
                if (frmSplash != null && frmSplash.IsHandleCreated && !frmSplash.IsDisposed)
                {
                    frmSplash.BeginInvoke(frmSplash.SetImageMethod, new object[] { image });
                }
            }
            finally
            {
                Monitor.Exit(SplashScreenManager.invokeLock);
            }
        }
        public static void SetSplashDescription(string description)
        {
            ShowSplashScreen();
            Monitor.Enter(SplashScreenManager.invokeLock);
            try
            {
                // Set splash status only if the screen is valid
                if (frmSplash != null && frmSplash.IsHandleCreated && !frmSplash.IsDisposed)
                {
                    try
                    {
                        // BeginInvoke raises InvalidOperationException when the handle is gone,
                        // which can happen if the splash closes between the check and the call;
                        // the description update is then dropped.
                        frmSplash.BeginInvoke(frmSplash.SetDescriptionMethod, new object[] { description });
                    }
                    catch (System.InvalidOperationException)
                    {
                    }
                }
            }
            finally
            {
                Monitor.Exit(SplashScreenManager.invokeLock);
            }
        }

        public static void SetSplashTitle(string title)
        {
            ShowSplashScreen();
            Monitor.Enter(SplashScreenManager.invokeLock);
            try
            {
                if (frmSplash != null && frmSplash.IsHandleCreated && !frmSplash.IsDisposed)
                {
                    frmSplash.BeginInvoke(frmSplash.SetTitleMethod, new object[] { title });
                }
            }
            finally
            {
                Monitor.Exit(SplashScreenManager.invokeLock);
            }
        }
        public static void CloseSplashScreen()
        {
            Monitor.Enter(SplashScreenManager.invokeLock);
            try
            {
                // Set splash status only if the screen is valid
                if (frmSplash != null && frmSplash.IsHandleCreated && !frmSplash.IsDisposed)
                {
                    // The close runs on the splash thread; when ShowDialog then returns,
                    // DisplaySplashScreen sets frmSplash to null, so a later ShowSplashScreen
                    // starts a fresh thread and form.
                    frmSplash.BeginInvoke(frmSplash.CloseFormMethod);
                }
                // Forgetting the owner makes the next splash centre on the screen unless
                // OwnerControl is set again.
                ownerControl = null;
            }
            finally
            {
                Monitor.Exit(SplashScreenManager.invokeLock);
            }
        }
        private static void DisplaySplashScreen()
        {

            Monitor.Enter(startupLock);  // Initially lock the startup to solve issue - frmSplash.Handle will be created after
                                         // FrmSimpleSplash.Shown message was fired.
            if (ShowSmallSplashScreen)
                frmSplash = new FrmSimpleSplashSmall();
            else
                frmSplash = new FrmSimpleSplash();

            frmSplash.HandleCreated += new EventHandler(frmSplash_HandleCreated);

            if (startPositionCentre == Point.Empty)
                frmSplash.StartPosition = FormStartPosition.CenterScreen;
            else
            {
                frmSplash.StartPosition = FormStartPosition.Manual;
                // Example: centre (300, 350) and a 200 by 100 splash give a top-left of (200,
                // 300).
                frmSplash.Location = new Point(startPositionCentre.X - frmSplash.Width / 2,
                                                startPositionCentre.Y - frmSplash.Height / 2);
            }

            frmSplash.BringToFront();
            frmSplash.ShowInTaskbar = ShowInTaskbar;
            // ShowDialog blocks this thread in the form's own message loop until the form closes.
            frmSplash.ShowDialog();
            // Cleared under invokeLock so this does not interleave with a public method that is
            // checking the form and invoking on it.
            lock (SplashScreenManager.invokeLock)
            {
                frmSplash = null;
            }
        }

        private static void frmSplash_HandleCreated(object sender, EventArgs e)
        {
            try
            {
                // Monitor.Pulse and Monitor.Exit throw SynchronizationLockException when this
                // thread does not hold startupLock, as when HandleCreated fires again after the
                // lock was released; the empty catches absorb that.
                Monitor.Pulse(SplashScreenManager.startupLock);
            }
            catch (System.Exception)
            {
            }
            try
            {
                Monitor.Exit(SplashScreenManager.startupLock);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Restores the default options and closes any splash; ShowInTaskbar and
        /// ShowSmallSplashScreen only take effect for a splash created afterwards.
        /// </summary>
        public static void Reset()
        {
            ShowInTaskbar = false;
            ShowSmallSplashScreen = false;
            startPositionCentre = Point.Empty;
            CloseSplashScreen();
        }
    }
}
