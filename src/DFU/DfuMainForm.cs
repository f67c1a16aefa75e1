/*
 * Runs the firmware upgrade window. A background thread started on Load keeps sending flasher
 * commands through one shared CmdPromptWrapper. The wrapper's output events are passed to the UI
 * thread, where ShowState either shows an upgrade's result or refreshes whether a device is
 * present. The Upgrade button puts the flash command on the same queue and sets DfuUpgradeRunning,
 * so the loop stops adding device checks. The wrapper object is the lock for every queue change
 * and for stopping the process.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CmdPrompt;
using DFU.Properties;

namespace DFU
{
    /// <summary>
    /// The upgrade window. One background loop types the flasher's commands into the command
    /// prompt: a device check about once a second, or the queued upgrade while one runs. The
    /// prompt's output reaches the controls through BeginInvoke.
    /// </summary>
    public partial class DfuMainForm : Form
    {
        private const string DeviceCheckCmd = "STM32_Programmer_CLI -l usb";
        /// <summary>
        /// ToolStripButtonUpgrade_Click fills {0} with the kept .bin path; the quotes keep a path
        /// with spaces as one argument.
        /// </summary>
        private const string UpgradeCmd = "STM32_Programmer_CLI -c port=usb1 -d \"{0}\" 0x08000000 -s";

        private readonly CmdPromptWrapper cmdPrompt = new CmdPromptWrapper();
        /// <summary>
        /// Frames for the upgrade animation, cycled by LogoTimer_Tick.
        /// </summary>
        private readonly Pic[] logoPics;
        /// <summary>
        /// Never reset, so a later upgrade's animation starts from the frame where the last one
        /// stopped.
        /// </summary>
        private int logoIndex;
        private string firmwareFile;
        /// <summary>
        /// UI-thread copy of the upgrade state, set by the Upgrade button and cleared only in
        /// ShowResult; while it is set, device changes are not shown and a second click does
        /// nothing.
        /// </summary>
        private bool upgrading;
        /// <summary>
        /// The device presence last drawn, so ShowDevice runs only when IsDfuFound differs from it.
        /// </summary>
        private bool deviceShown;

        public DfuMainForm()
        {
            InitializeComponent();
            toolStrip.Renderer = new CustomStripRenderer();
            // Eleven frames, Logo5 to Logo55, looked up by name; a name with no resource gives a
            // null picture.
            logoPics = new[] { 5, 10, 15, 20, 25, 30, 35, 40, 45, 50, 55 }
                .Select(n => new Pic { id = "Logo" + n, picture = (Image)Resources.ResourceManager.GetObject("Logo" + n) })
                .ToArray();
            // Subscribed in the constructor, before Load starts the process, so early output is
            // not missed.
            cmdPrompt.OnConsoleOutput += CmdPrompt_OnConsoleOutput;
        }

        private void DfuMainForm_Load(object sender, EventArgs e)
        {
            // cmd.exe stays running for the form's life, and each command is typed into it.
            cmdPrompt.StartProcess("cmd.exe", string.Empty);
            // Background, so this thread does not keep the application alive after the window
            // closes.
            new Thread(CommandLoop) { IsBackground = true }.Start();
        }

        private void DfuMainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Unsubscribing first stops further BeginInvoke calls on the closing form. Taking the
            // lock waits for the loop to leave its locked block; the loop then sees the process
            // has stopped and returns.
            cmdPrompt.OnConsoleOutput -= CmdPrompt_OnConsoleOutput;
            lock (cmdPrompt)
                cmdPrompt.StopProcess();
        }

        private void CommandLoop()
        {
            while (true)
            {
                lock (cmdPrompt)
                {
                    // The loop's only exit.
                    if (!cmdPrompt.IsProcessRunning)
                        return;
                    // No device check is added while an upgrade runs, so checks are not mixed in
                    // with the flash command.
                    if (!cmdPrompt.DfuUpgradeRunning)
                        cmdPrompt.EnqueueCmd(DeviceCheckCmd);
                    cmdPrompt.ClearOutput();
                    cmdPrompt.DequeueCmd();
                }
                // Waited outside the lock, so meanwhile the UI thread can queue an upgrade or stop
                // the process.
                cmdPrompt.WaitForOutput();
                Thread.Sleep(1000);
            }
        }

        private void CmdPrompt_OnConsoleOutput(object sender, ConsoleEventArgs args)
        {
            // BeginInvoke does not block the reader thread that raised the event.
            BeginInvoke((Action)ShowState);
        }

        private void ShowState()
        {
            // A finished upgrade is handled first. While upgrading, device changes are ignored so
            // the progress text stays.
            if (upgrading && cmdPrompt.DfuUpgraded)
                ShowResult();
            else if (!upgrading && cmdPrompt.IsDfuFound != deviceShown)
                ShowDevice();
        }

        /// <summary>
        /// Shows whether the device is found; called when that changes, so that an upgrade's
        /// result stays on the status line until then.
        /// </summary>
        private void ShowDevice()
        {
            deviceShown = cmdPrompt.IsDfuFound;
            labelStatus.Text = deviceShown ? Resources.DeviceFound : Resources.DeviceCheck;
            pictureBoxUSB.Visible = deviceShown;
        }

        private void ShowResult()
        {
            upgrading = false;
            // Cleared so that later output events do not show the same result again.
            cmdPrompt.DfuUpgraded = false;
            logoTimer.Stop();
            pictureBoxLogo.Image = Resources.Logo;
            // An empty warning means success. Otherwise the status goes back to device presence
            // and the message shows the warning, with the file-name hint added for the
            // file-not-found warning.
            if (cmdPrompt.DfuWarning == string.Empty)
            {
                labelStatus.Text = Resources.Upgraded;
                labelMessage.Text = Resources.DfuCompleted + " " + Resources.WarningReconnect;
            }
            else
            {
                ShowDevice();
                labelMessage.Text = cmdPrompt.DfuWarning == CmdPromptResource.Error_FileNotFound
                    ? cmdPrompt.DfuWarning + " " + Resources.DfuFileName
                    : cmdPrompt.DfuWarning;
            }
        }

        private void ToolStripButtonOpenFile_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
                SelectFile(openFileDialog.FileName);
        }

        /// <summary>
        /// Keeps a .bin file for the upgrade; any other file is refused and none is kept.
        /// </summary>
        internal void SelectFile(string fileName)
        {
            // Only the extension is checked, case-insensitively, so "a.BIN" passes and the file
            // need not exist; a null or extensionless name is refused.
            var valid = string.Equals(Path.GetExtension(fileName), ".bin", StringComparison.OrdinalIgnoreCase);
            firmwareFile = valid ? fileName : null;
            labelMessage.Text = valid ? Path.GetFileName(fileName) : Resources.NoValidFile;
        }

        private void ToolStripButtonUpgrade_Click(object sender, EventArgs e)
        {
            // The checks run in order: a kept file, then a found device, then no upgrade already
            // running.
            if (firmwareFile == null)
                labelMessage.Text = Resources.DfuSelectFile;
            else if (!cmdPrompt.IsDfuFound)
                labelStatus.Text = Resources.DeviceCheck;
            else if (!upgrading)
            {
                lock (cmdPrompt)
                {
                    // Set under the lock before queuing, so the loop cannot add a device check in
                    // between.
                    cmdPrompt.DfuUpgradeRunning = true;
                    cmdPrompt.EnqueueCmd(string.Format(UpgradeCmd, firmwareFile));
                }
                upgrading = true;
                labelStatus.Text = Resources.Upgrading;
                labelMessage.Text = Resources.WarningUnplug;
                logoTimer.Start();
            }
        }

        private void LogoTimer_Tick(object sender, EventArgs e)
        {
            // Post-increment then modulo: with 11 frames, ticks 0 to 10 show frames 0 to 10, and
            // tick 11 shows frame 0 again.
            pictureBoxLogo.Image = logoPics[logoIndex++ % logoPics.Length].picture;
        }

        private void PictureBoxBrand_Click(object sender, EventArgs e)
        {
            Process.Start(Resources.URL);
        }
    }
}
