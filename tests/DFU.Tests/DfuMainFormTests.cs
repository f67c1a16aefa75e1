/*
 * Runs the real window end to end. Commands from the stubs folder come first on PATH, and
 * DFU_DEVICE names a temporary board folder, so the device check finds a device and the upgrade
 * writes into that folder. The test checks that a non-.bin file is refused and that Upgrade
 * without a kept file asks for one. It then checks that a kept .bin reaches flash.bin byte for
 * byte.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DFU.Properties;
using Xunit;

namespace DFU.Tests
{
    public class DfuMainFormTests
    {
        [Fact]
        public void UpgradeFlashesTheKeptBinFileToTheFoundDevice()
        {
            var stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs"));
            var board = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            var firmware = board + ".bin";
            File.WriteAllBytes(firmware, new byte[] { 1, 2, 3, 4 });
            // ':' is the Unix PATH separator; prepending puts the stub commands ahead of any
            // others.
            Environment.SetEnvironmentVariable("PATH", stubs + ":" + Environment.GetEnvironmentVariable("PATH"));
            Environment.SetEnvironmentVariable("DFU_DEVICE", board);

            using (var form = new DfuMainForm())
            {
                form.Show();
                WaitFor(() => form.labelStatus.Text == Resources.DeviceFound);
                Assert.True(form.pictureBoxUSB.Visible);

                form.SelectFile(board + ".txt");
                Assert.Equal(Resources.NoValidFile, form.labelMessage.Text);
                // PerformClick runs the handler synchronously, so the label can be checked right
                // after.
                form.toolStripButtonUpgrade.PerformClick();
                Assert.Equal(Resources.DfuSelectFile, form.labelMessage.Text);

                form.SelectFile(firmware);
                form.toolStripButtonUpgrade.PerformClick();
                Assert.Equal(Resources.Upgrading, form.labelStatus.Text);
                WaitFor(() => form.labelStatus.Text == Resources.Upgraded);
                Assert.Equal(Resources.DfuCompleted + " " + Resources.WarningReconnect, form.labelMessage.Text);
                Assert.Equal(File.ReadAllBytes(firmware), File.ReadAllBytes(Path.Combine(board, "flash.bin")));
                form.Close();
            }
        }

        private static void WaitFor(Func<bool> done)
        {
            // The test holds the UI thread, so DoEvents is what runs the queued BeginInvoke calls;
            // it polls every 20 ms for up to 20 s.
            for (var until = DateTime.Now.AddSeconds(20); !done() && DateTime.Now < until; Thread.Sleep(20))
                Application.DoEvents();
            // Checked once more so that a timeout fails as an assertion.
            Assert.True(done());
        }
    }
}
