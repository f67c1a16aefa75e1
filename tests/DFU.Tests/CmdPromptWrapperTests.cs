/*
 * Checks CmdPromptWrapper two ways. One test runs a real shell round trip. The others feed flasher
 * output text straight to WriteOutput and check how IsDfuFound, DfuWarning, DfuUpgraded and
 * DfuUpgradeRunning respond. The theory pairs each kind of failure line with the warning it should
 * leave during an upgrade, and each case ends the upgrade.
 */
using System.Threading;
using CmdPrompt;
using Xunit;

// The window test sets PATH, DFU_DEVICE and the installer test the current folder.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DFU.Tests
{
    public class CmdPromptWrapperTests
    {
        [Fact]
        public void CommandOutputArrivesAndStopEndsTheProcess()
        {
            var wrapper = new CmdPromptWrapper();
            var echoed = new ManualResetEventSlim();
            // Matches on part of the text, since a chunk can hold more than the echoed word.
            wrapper.OnConsoleOutput += (sender, args) => { if (args.Content.Contains("hello")) echoed.Set(); };

            wrapper.StartProcess("/bin/sh", string.Empty);
            wrapper.EnqueueCmd("echo hello");
            // Both calls are made, in the same order CommandLoop uses.
            wrapper.DequeueCmd();

            // The ten-second bound makes a missing echo fail the test instead of hanging it.
            Assert.True(echoed.Wait(10000));
            Assert.True(wrapper.IsProcessRunning);
            wrapper.StopProcess();
            Assert.False(wrapper.IsProcessRunning);
        }

        [Fact]
        public void NotFoundClearsTheWarningThatAnErrorLeft()
        {
            var wrapper = new CmdPromptWrapper();
            wrapper.WriteOutput("  Device Index : USB1");
            Assert.True(wrapper.IsDfuFound);

            // An error line followed by the not-found line must leave no warning, so the window
            // shows an absent device and not a stale error.
            wrapper.WriteOutput("Error: No DFU device found");
            wrapper.WriteOutput("No STM32 device in DFU mode connected");
            Assert.False(wrapper.IsDfuFound);
            Assert.Equal(string.Empty, wrapper.DfuWarning);
        }

        [Theory]
        [InlineData("Warning: Device is under Read Out Protection", "Warning: Device is under Read Out Protection")]
        [InlineData("Error: The file a.bin does not exist, please check the file's path", "Firmware file not found, file")]
        [InlineData("Error: failed to download Segment[0]", "Error: failed to download")]
        [InlineData("'STM32_Programmer_CLI' is not recognized as an internal or external command,", "CLI not found")]
        [InlineData("Error: No DFU device found", "Error")]
        public void FailureEndsTheUpgradeWithItsWarning(string output, string warning)
        {
            // Each case starts as if the upgrade command had already been sent.
            var wrapper = new CmdPromptWrapper { DfuUpgradeRunning = true };
            wrapper.WriteOutput(output);

            Assert.Equal(warning, wrapper.DfuWarning);
            Assert.True(wrapper.DfuUpgraded);
            Assert.False(wrapper.DfuUpgradeRunning);
        }

        [Fact]
        public void DownloadCompleteClearsAnEarlierWarning()
        {
            var wrapper = new CmdPromptWrapper { DfuUpgradeRunning = true };
            wrapper.WriteOutput("Warning: Device is under Read Out Protection");
            // A later success line overrides an earlier warning from the same upgrade.
            wrapper.WriteOutput("File download complete");

            Assert.Equal(string.Empty, wrapper.DfuWarning);
            Assert.True(wrapper.DfuUpgraded);
            Assert.False(wrapper.DfuUpgradeRunning);
        }
    }
}
