namespace DFU
{
    partial class DfuMainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pictureBoxBrand = new System.Windows.Forms.PictureBox();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.pictureBoxInfo = new System.Windows.Forms.PictureBox();
            this.pictureBoxUSB = new System.Windows.Forms.PictureBox();
            this.labelStatus = new System.Windows.Forms.Label();
            this.labelMessage = new System.Windows.Forms.Label();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonOpenFile = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonUpgrade = new System.Windows.Forms.ToolStripButton();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.logoTimer = new System.Windows.Forms.Timer(this.components);
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBoxBrand
            // 
            this.pictureBoxBrand.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxBrand.Image = global::DFU.Properties.Resources.Brand;
            this.pictureBoxBrand.Location = new System.Drawing.Point(12, 12);
            this.pictureBoxBrand.Name = "pictureBoxBrand";
            this.pictureBoxBrand.Size = new System.Drawing.Size(160, 40);
            this.pictureBoxBrand.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxBrand.Click += new System.EventHandler(this.PictureBoxBrand_Click);
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.Image = global::DFU.Properties.Resources.Logo;
            this.pictureBoxLogo.Location = new System.Drawing.Point(236, 64);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(128, 128);
            this.pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // pictureBoxInfo
            // 
            this.pictureBoxInfo.Image = global::DFU.Properties.Resources.Info;
            this.pictureBoxInfo.Location = new System.Drawing.Point(556, 12);
            this.pictureBoxInfo.Name = "pictureBoxInfo";
            this.pictureBoxInfo.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.toolTip.SetToolTip(this.pictureBoxInfo, global::DFU.Properties.Resources.DfuModeTip);
            // 
            // pictureBoxUSB
            // 
            this.pictureBoxUSB.Image = global::DFU.Properties.Resources.USB;
            this.pictureBoxUSB.Location = new System.Drawing.Point(380, 112);
            this.pictureBoxUSB.Name = "pictureBoxUSB";
            this.pictureBoxUSB.Size = new System.Drawing.Size(48, 48);
            this.pictureBoxUSB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxUSB.Visible = false;
            // 
            // labelStatus
            // 
            this.labelStatus.BackColor = System.Drawing.Color.Transparent;
            this.labelStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.labelStatus.Location = new System.Drawing.Point(12, 204);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(576, 28);
            this.labelStatus.Text = global::DFU.Properties.Resources.DeviceCheck;
            this.labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelMessage
            // 
            this.labelMessage.BackColor = System.Drawing.Color.Transparent;
            this.labelMessage.Location = new System.Drawing.Point(12, 236);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(576, 56);
            this.labelMessage.Text = global::DFU.Properties.Resources.DfuSelectFile;
            this.labelMessage.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // toolStrip
            // 
            this.toolStrip.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonOpenFile,
            this.toolStripButtonUpgrade});
            this.toolStrip.Location = new System.Drawing.Point(0, 306);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(600, 34);
            // 
            // toolStripButtonOpenFile
            // 
            this.toolStripButtonOpenFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonOpenFile.Name = "toolStripButtonOpenFile";
            this.toolStripButtonOpenFile.Size = new System.Drawing.Size(64, 31);
            this.toolStripButtonOpenFile.Text = "Open File";
            this.toolStripButtonOpenFile.ToolTipText = global::DFU.Properties.Resources.DfuSelectFileTip;
            this.toolStripButtonOpenFile.Click += new System.EventHandler(this.ToolStripButtonOpenFile_Click);
            // 
            // toolStripButtonUpgrade
            // 
            this.toolStripButtonUpgrade.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonUpgrade.Name = "toolStripButtonUpgrade";
            this.toolStripButtonUpgrade.Size = new System.Drawing.Size(56, 31);
            this.toolStripButtonUpgrade.Text = "Upgrade";
            this.toolStripButtonUpgrade.ToolTipText = global::DFU.Properties.Resources.DfuUpgradeTip;
            this.toolStripButtonUpgrade.Click += new System.EventHandler(this.ToolStripButtonUpgrade_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "Firmware (*.bin)|*.bin|All files (*.*)|*.*";
            // 
            // logoTimer
            // 
            this.logoTimer.Interval = 200;
            this.logoTimer.Tick += new System.EventHandler(this.LogoTimer_Tick);
            // 
            // DfuMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::DFU.Properties.Resources.Layout;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(600, 340);
            this.Controls.Add(this.pictureBoxBrand);
            this.Controls.Add(this.pictureBoxLogo);
            this.Controls.Add(this.pictureBoxInfo);
            this.Controls.Add(this.pictureBoxUSB);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.toolStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = global::DFU.Properties.Resources.Icon;
            this.MaximizeBox = false;
            this.Name = "DfuMainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DFU";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DfuMainForm_FormClosed);
            this.Load += new System.EventHandler(this.DfuMainForm_Load);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBoxBrand;
        private System.Windows.Forms.PictureBox pictureBoxLogo;
        private System.Windows.Forms.PictureBox pictureBoxInfo;
        internal System.Windows.Forms.PictureBox pictureBoxUSB;
        internal System.Windows.Forms.Label labelStatus;
        internal System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton toolStripButtonOpenFile;
        internal System.Windows.Forms.ToolStripButton toolStripButtonUpgrade;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Timer logoTimer;
    }
}
