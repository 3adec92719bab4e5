using System;
using System.Windows.Forms;
using AudioWaveformAnalyzer;

namespace WaveformAnalyzer {
    public partial class FormMain : Form {

        #region Windows Form Code

        private System.ComponentModel.IContainer components = null;
        internal AudioWaveformAnalyzer.AudioWaveformAnalyzer audioWaveformAnalyzer1;
        internal System.Windows.Forms.Panel panelScroller;
        internal System.Windows.Forms.MenuStrip menuStrip1;
        internal System.Windows.Forms.ToolStripMenuItem menuFile;
        internal System.Windows.Forms.ToolStripMenuItem menuFileOpen;
        internal System.Windows.Forms.ToolStripMenuItem menuFileExit;
        internal System.Windows.Forms.ToolStripMenuItem menuSettings;
        internal System.Windows.Forms.ToolStripMenuItem menuSettingsRulers;
        internal System.Windows.Forms.ToolStripMenuItem menuSettingsScroller;
        internal System.Windows.Forms.ToolStripMenuItem menuGraphicItems;
        internal System.Windows.Forms.ToolStripMenuItem menuGraphicItemsAddVerticalLine;
        internal System.Windows.Forms.ToolStripMenuItem menuGraphicItemsBuddyText;
        internal System.Windows.Forms.StatusStrip statusStrip1;
        internal System.Windows.Forms.ToolStripStatusLabel labelStatus;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.audioWaveformAnalyzer1 = new AudioWaveformAnalyzer.AudioWaveformAnalyzer();
            this.panelScroller = new System.Windows.Forms.Panel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSettingsRulers = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSettingsScroller = new System.Windows.Forms.ToolStripMenuItem();
            this.menuGraphicItems = new System.Windows.Forms.ToolStripMenuItem();
            this.menuGraphicItemsAddVerticalLine = new System.Windows.Forms.ToolStripMenuItem();
            this.menuGraphicItemsBuddyText = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.labelStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // audioWaveformAnalyzer1
            // 
            this.audioWaveformAnalyzer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.audioWaveformAnalyzer1.Name = "audioWaveformAnalyzer1";
            this.audioWaveformAnalyzer1.TabIndex = 0;
            this.audioWaveformAnalyzer1.WaveAnalysisStart += new AudioWaveformAnalyzer.AudioWaveformAnalyzer.EventHandler(this.audioWaveformAnalyzer1_WaveAnalysisStart);
            this.audioWaveformAnalyzer1.WaveAnalysisPerc += new AudioWaveformAnalyzer.AudioWaveformAnalyzer.WaveAnalysisPercEventHandler(this.audioWaveformAnalyzer1_WaveAnalysisPerc);
            this.audioWaveformAnalyzer1.WaveAnalysisDone += new AudioWaveformAnalyzer.AudioWaveformAnalyzer.WaveAnalysisDoneEventHandler(this.audioWaveformAnalyzer1_WaveAnalysisDone);
            // 
            // panelScroller
            // 
            this.panelScroller.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelScroller.Name = "panelScroller";
            this.panelScroller.Size = new System.Drawing.Size(784, 80);
            this.panelScroller.TabIndex = 1;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFile,
            this.menuSettings,
            this.menuGraphicItems});
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.TabIndex = 2;
            // 
            // menuFile
            // 
            this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFileOpen,
            this.menuFileExit});
            this.menuFile.Name = "menuFile";
            this.menuFile.Text = "&File";
            // 
            // menuFileOpen
            // 
            this.menuFileOpen.Name = "menuFileOpen";
            this.menuFileOpen.Text = "&Open...";
            this.menuFileOpen.Click += new System.EventHandler(this.menuFileOpen_Click);
            // 
            // menuFileExit
            // 
            this.menuFileExit.Name = "menuFileExit";
            this.menuFileExit.Text = "E&xit";
            this.menuFileExit.Click += new System.EventHandler(this.menuFileExit_Click);
            // 
            // menuSettings
            // 
            this.menuSettings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSettingsRulers,
            this.menuSettingsScroller});
            this.menuSettings.Name = "menuSettings";
            this.menuSettings.Text = "&Settings";
            // 
            // menuSettingsRulers
            // 
            this.menuSettingsRulers.Name = "menuSettingsRulers";
            this.menuSettingsRulers.Text = "&Rulers...";
            this.menuSettingsRulers.Click += new System.EventHandler(this.menuSettingsRulers_Click);
            // 
            // menuSettingsScroller
            // 
            this.menuSettingsScroller.Name = "menuSettingsScroller";
            this.menuSettingsScroller.Text = "&Scroller...";
            this.menuSettingsScroller.Click += new System.EventHandler(this.menuSettingsScroller_Click);
            // 
            // menuGraphicItems
            // 
            this.menuGraphicItems.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuGraphicItemsAddVerticalLine,
            this.menuGraphicItemsBuddyText});
            this.menuGraphicItems.Name = "menuGraphicItems";
            this.menuGraphicItems.Text = "&Graphic items";
            // 
            // menuGraphicItemsAddVerticalLine
            // 
            this.menuGraphicItemsAddVerticalLine.Name = "menuGraphicItemsAddVerticalLine";
            this.menuGraphicItemsAddVerticalLine.Text = "Add &vertical line";
            this.menuGraphicItemsAddVerticalLine.Click += new System.EventHandler(this.menuGraphicItemsAddVerticalLine_Click);
            // 
            // menuGraphicItemsBuddyText
            // 
            this.menuGraphicItemsBuddyText.Enabled = false;
            this.menuGraphicItemsBuddyText.Name = "menuGraphicItemsBuddyText";
            this.menuGraphicItemsBuddyText.Text = "&Buddy text...";
            this.menuGraphicItemsBuddyText.Click += new System.EventHandler(this.menuGraphicItemsBuddyText_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelStatus});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.TabIndex = 3;
            // 
            // labelStatus
            // 
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Text = "Ready";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "WAV files (*.wav)|*.wav|All files (*.*)|*.*";
            this.openFileDialog1.Title = "Open a sound";
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 461);
            this.Controls.Add(this.audioWaveformAnalyzer1);
            this.Controls.Add(this.panelScroller);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Waveform analyzer";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
