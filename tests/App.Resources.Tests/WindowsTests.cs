using System;
using System.Windows.Forms;
using App.Resources;
using Xunit;

namespace App.Resources.Tests {
    public class WindowsTests {
        /// <summary>
        /// xUnit creates a new instance for each test, so these start at zero every time.
        /// </summary>
        private int calls;
        private object lastState;

        /// <summary>
        /// Timer callbacks need a running message loop. The guard timer ends the loop if the
        /// callback never comes.
        /// </summary>
        private static void RunMessageLoop(int milliseconds) {
            using (Timer guard= new Timer()) {
                guard.Interval= milliseconds;
                guard.Tick += (sender, e) => Application.ExitThread();
                guard.Start();
                Application.Run();
            }
        }

        private void OnCallback(object state) {
            this.calls++;
            this.lastState= state;
            // Leaving the loop right away keeps the test from waiting out the guard.
            Application.ExitThread();
        }

        [Fact]
        public void DebouncedCallbackCallsOnceWithTheLastState() {
            using (DebouncedCallback debounced= new DebouncedCallback(this.OnCallback)) {
                // The restart replaces the pending call, so only "last" is delivered.
                debounced.Restart(50, "first");
                debounced.Restart(50, "last");
                RunMessageLoop(5000);
            }
            Assert.Equal(1, this.calls);
            Assert.Equal("last", this.lastState);
        }

        [Fact]
        public void DebouncedCallbackStopsBeforeTheCall() {
            using (DebouncedCallback debounced= new DebouncedCallback(this.OnCallback)) {
                debounced.Restart(50, "state");
                debounced.Stop();
                // 300 ms is well past the 50 ms delay, so a call that was not stopped would have
                // happened.
                RunMessageLoop(300);
            }
            Assert.Equal(0, this.calls);
        }

        [Fact]
        public void ApplySystemButtonStyleSetsTheSystemStyle() {
            using (Button button= new Button()) {
                WindowsHelpers.ApplySystemButtonStyle(button);
                Assert.Equal(FlatStyle.System, button.FlatStyle);
            }
        }
    }
}
