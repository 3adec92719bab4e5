using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AudioWaveformAnalyzer;

namespace WaveformAnalyzer
{
    /// <summary>
    /// The demo's main window: the analyzer control, the waveform scroller below it, a menu that
    /// opens a sound and the three dialogs, and a status line that follows the analysis.
    /// </summary>
    public partial class FormMain : Form
    {
        /// <summary>
        /// The scroller window made after the analyzer is initialised; FormScrollerSettings edits
        /// it. IntPtr.Zero when it could not be made.
        /// </summary>
        internal IntPtr m_hWndWaveformScroller = IntPtr.Zero;

        /// <summary>
        /// Unique id of the last graphic item added, the one Buddy text works on (0 = none yet).
        /// </summary>
        internal short m_nLastItemId;

        public FormMain()
        {
            InitializeComponent();
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            enumWanErrorCodes nErr = audioWaveformAnalyzer1.InitWaveformAnalyzer();
            if (nErr != enumWanErrorCodes.ERR_WAN_NOERROR)
            {
                labelStatus.Text = "The analyzer could not be initialised: " + nErr;
                return;
            }
            // The scroller fills the panel; it needs the analyzer instance made just above.
            m_hWndWaveformScroller = audioWaveformAnalyzer1.DisplayWaveformScroller.Create(
                panelScroller.Handle, 0, 0, panelScroller.Width, panelScroller.Height);
            if (m_hWndWaveformScroller == IntPtr.Zero)
                labelStatus.Text = "The waveform scroller could not be created: " + audioWaveformAnalyzer1.LastError;
        }

        // File menu
        // ------------------------------------------------------------------------
        private void menuFileOpen_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
                AnalyzeFile(openFileDialog1.FileName);
        }

        /// <summary>
        /// Starts the analysis of a sound file; its progress and end arrive as the control's
        /// WaveAnalysis events. A refused file is reported on the status line.
        /// </summary>
        internal enumWanErrorCodes AnalyzeFile(string strPathname)
        {
            enumWanErrorCodes nErr = audioWaveformAnalyzer1.AnalyzeSoundFromFile(strPathname);
            if (nErr != enumWanErrorCodes.ERR_WAN_NOERROR)
                labelStatus.Text = "Cannot analyse " + Path.GetFileName(strPathname) + ": " + nErr;
            return nErr;
        }

        private void menuFileExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        // Settings menu
        // ------------------------------------------------------------------------
        private void menuSettingsRulers_Click(object sender, EventArgs e)
        {
            // The dialog reads the current settings on Load and applies them itself on OK.
            using (FormRulersSettings frm = new FormRulersSettings())
            {
                frm.audioWaveformAnalyzer1 = audioWaveformAnalyzer1;
                frm.ShowDialog(this);
            }
        }

        private void menuSettingsScroller_Click(object sender, EventArgs e)
        {
            using (FormScrollerSettings frm = new FormScrollerSettings())
            {
                frm.audioWaveformAnalyzer1 = audioWaveformAnalyzer1;
                frm.m_hWndWaveformScroller = m_hWndWaveformScroller;
                frm.ShowDialog(this);
            }
        }

        // Graphic items menu
        // ------------------------------------------------------------------------
        private void menuGraphicItemsAddVerticalLine_Click(object sender, EventArgs e)
        {
            AddVerticalLine();
        }

        /// <summary>
        /// Adds a vertical line at the start of the selection, or at 0 without a selection, and
        /// keeps its id for Buddy text.
        /// </summary>
        internal short AddVerticalLine()
        {
            bool bSelectionAvailable = false;
            int nBeginPosInMs = 0, nEndPosInMs = 0;
            audioWaveformAnalyzer1.GetSelection(ref bSelectionAvailable, ref nBeginPosInMs, ref nEndPosInMs);
            int nPositionInMs = bSelectionAvailable ? nBeginPosInMs : 0;

            WANALYZER_VERTICAL_LINE settings = new WANALYZER_VERTICAL_LINE();
            settings.color = Color.Red;
            settings.nWidth = 1;
            settings.nTranspFactor = 0;
            short nUniqueId = audioWaveformAnalyzer1.GraphicItemVerticalLineAdd(
                "Line at " + nPositionInMs + " ms", "", nPositionInMs, settings);
            if (nUniqueId == 0)
            {
                labelStatus.Text = "The vertical line could not be added: " + audioWaveformAnalyzer1.LastError;
                return 0;
            }
            m_nLastItemId = nUniqueId;
            menuGraphicItemsBuddyText.Enabled = true;
            labelStatus.Text = "Vertical line " + nUniqueId + " added at " + nPositionInMs + " ms";
            return nUniqueId;
        }

        private void menuGraphicItemsBuddyText_Click(object sender, EventArgs e)
        {
            // The dialog adds a text to the item, or modifies the one it already has.
            using (FormText frm = new FormText())
            {
                frm.audioWaveformAnalyzer1 = audioWaveformAnalyzer1;
                frm.m_nUniqueId = m_nLastItemId;
                frm.ShowDialog(this);
            }
        }

        // Analysis events
        // ------------------------------------------------------------------------
        private void audioWaveformAnalyzer1_WaveAnalysisStart(object sender, EventArgs e)
        {
            labelStatus.Text = "Analysing...";
        }

        private void audioWaveformAnalyzer1_WaveAnalysisPerc(object sender, AudioWaveformAnalyzer.AudioWaveformAnalyzer.WaveAnalysisPercEventArgs e)
        {
            labelStatus.Text = "Analysing... " + e.nPercentage + "%";
        }

        private void audioWaveformAnalyzer1_WaveAnalysisDone(object sender, AudioWaveformAnalyzer.AudioWaveformAnalyzer.WaveAnalysisDoneEventArgs e)
        {
            int nDurationInMs = 0;
            audioWaveformAnalyzer1.GetAnalyzedSoundDuration(ref nDurationInMs);
            labelStatus.Text = "Analysis done: " + e.nTotalPeaksDetected + " peaks, duration " + nDurationInMs + " ms";
        }

        // Dispose
        // ------------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
