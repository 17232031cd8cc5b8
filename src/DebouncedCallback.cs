using System;
using System.Threading;
using System.Windows.Forms;

namespace App.Resources {
    /// <summary>
    /// Runs the callback once after calls to Restart stop arriving. The Windows Forms timer fires
    /// on the message loop of the thread that created it, so create and restart it on the UI
    /// thread.
    /// </summary>
    public class DebouncedCallback: IDisposable {
        private WaitCallback callback;
        private bool disposed;
        private System.Windows.Forms.Timer timer;

        public DebouncedCallback(WaitCallback callback) {
            this.callback = callback;
            this.disposed = false;
            this.timer = new System.Windows.Forms.Timer();
            this.timer.Interval= 100;
            this.timer.Tick += new EventHandler(this.OnTimerTick);
        }

        public void Dispose() {
            if (!this.disposed) {
                this.timer.Dispose();
                this.disposed = true;
            }
        }

        public void Restart(int interval) {
            this.Restart(interval, null);
        }

        /// <summary>
        /// Stopping first resets the countdown, so only the last Restart within the interval fires,
        /// with that call's state. Interval must be at least 1.
        /// </summary>
        public void Restart(int interval, object state) {
            if (this.timer.Enabled) {
                this.timer.Stop();
            }
            this.timer.Interval = interval;
            this.timer.Tag = state;
            this.timer.Start();
        }

        public void Stop() {
            if (this.timer.Enabled) {
                this.timer.Stop();
            }
        }

        private void OnTimerTick(object sender, EventArgs e) {
            // Stopping before the callback runs makes each Restart fire at most once.
            this.timer.Stop();
            if (this.callback != null) {
                this.callback(this.timer.Tag);
            }
        }
    }
}
