/*
 * Edits the buddy text attached to one graphic item of the analyzer control, picked by
 * m_nUniqueId. On load it asks the control for any existing text. If the item has one, it fills
 * every field from it and switches the title to modify mode; otherwise it stays in add mode. OK
 * checks the two numeric boxes and builds a WANALYZER_BUDDY_TEXT from the swatches, check box and
 * nine alignment radio buttons. It then sends that, with the text and font, back to the control.
 * The caller must set audioWaveformAnalyzer1 and m_nUniqueId before the form loads, because Load
 * uses both at once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AudioWaveformAnalyzer;

namespace WaveformAnalyzer
{
    public partial class FormText : Form
    {
        /// <summary>
        /// This one font is shared by the font dialog, the sample label and both buddy-text calls;
        /// GraphicItemBuddyTextGet may replace it through its ref parameter.
        /// </summary>
        public Font m_fontText = new Font("Arial", 10);
        public FormText()
        {
            InitializeComponent();
        }

        /// <summary>
        /// GWL_STYLE is the style index for Get/SetWindowLong, and ES_NUMBER is the edit-control
        /// style that limits typed characters to digits.
        /// </summary>
        const int GWL_STYLE = (-16),
                ES_NUMBER = 0x2000;
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern int SetWindowLong(IntPtr window, int index, int value);
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern int GetWindowLong(IntPtr window, int index);

        private void FormText_Load(object sender, System.EventArgs e)
        {
            string strText = "";
            // The return code picks the mode: WAN_OK means the item already has buddy text, and
            // strText and m_fontText come back filled by ref.
            enumWanErrorCodes nErr = audioWaveformAnalyzer1.GraphicItemBuddyTextGet (m_nUniqueId, ref strText, ref m_fontText);

            if (nErr == enumWanErrorCodes.WAN_OK)
            {
                this.Text = "Modify the buddy text";
                WANALYZER_BUDDY_TEXT objBuddyTxt = new WANALYZER_BUDDY_TEXT();
                audioWaveformAnalyzer1.GraphicItemBuddyTextParamsGet (m_nUniqueId, ref objBuddyTxt);
                textBoxBuddyText.Text = strText;
                labelTextColor.BackColor = objBuddyTxt.colorText;
                labelTextOutlineColor.BackColor = objBuddyTxt.colorTextOutline;
                textBoxTranspFactor.Text = objBuddyTxt.nTranspFactor.ToString();
                checkBoxKeepVisible.Checked = objBuddyTxt.bKeepVisible;
                textBoxOutlineWidth.Text = objBuddyTxt.nOutlineWidth.ToString();
                // The nine values map onto a 3x3 grid: the L, C and R columns give horizontal
                // placement, and the T, M and B rows mean above, at and below the bottom. A value
                // not listed leaves the designer default LT checked.
                switch (objBuddyTxt.nAlignment)
                {
                    case enumBuddyAlignment.BUDDYTEXT_ALIGN_LEFT_ABOVE_BOTTOM: radioButtonLT.Checked = true; break;
                    case enumBuddyAlignment.BUDDYTEXT_ALIGN_CENTER_ABOVE_BOTTOM: radioButtonCT.Checked = true; break;
                    case enumBuddyAlignment.BUDDYTEXT_ALIGN_RIGHT_ABOVE_BOTTOM: radioButtonRT.Checked = true; break;
                    case enumBuddyAlignment.BUDDYTEXT_ALIGN_LEFT_AT_BOTTOM: radioButtonLM.Checked = true; break;
                    case enumBuddyAlignment.BUDDYTEXT_ALIGN_CENTER_AT_BOTTOM: radioButtonCM.Checked = true; break;
                    case enumBuddyAlignment.BUDDYTEXT_ALIGN_RIGHT_AT_BOTTOM: radioButtonRM.Checked = true; break;
                    case enumBuddyAlignment.BUDDYTEXT_ALIGN_LEFT_BELOW_BOTTOM: radioButtonLB.Checked = true; break;
                    case enumBuddyAlignment.BUDDYTEXT_ALIGN_CENTER_BELOW_BOTTOM: radioButtonCB.Checked = true; break;
                    case enumBuddyAlignment.BUDDYTEXT_ALIGN_RIGHT_BELOW_BOTTOM: radioButtonRB.Checked = true; break;
                }
                // The loaded font reaches the preview only in modify mode; in add mode the sample
                // keeps its designer font until the user changes it.
                labelTicksSample.Font = m_fontText;
            }
            else
                this.Text = "Add a new buddy text";

            // In both modes the sample takes the waveform background, so the preview shows the
            // text colour against the real backdrop.
            WANALYZER_WAVEFORM_SETTINGS objWaveformSettings = new WANALYZER_WAVEFORM_SETTINGS();
            audioWaveformAnalyzer1.SettingsWaveGet (ref objWaveformSettings);
            labelTicksSample.BackColor = objWaveformSettings.colorWaveBackground;
            // The colour swatches store their colour in BackColor, so the preview foreground
            // follows the text swatch, which is white in add mode.
            labelTicksSample.ForeColor = labelTextColor.BackColor;

            // Ultimate code for edit boxes width numerical data only:
            int Style = GetWindowLong(textBoxTranspFactor.Handle, GWL_STYLE);
            // ORing with the current style keeps every existing bit; reading Handle here works
            // because the window exists by the time Load runs.
            SetWindowLong(textBoxTranspFactor.Handle, GWL_STYLE, Style | ES_NUMBER);
            Style = GetWindowLong(textBoxOutlineWidth.Handle, GWL_STYLE);
            SetWindowLong(textBoxOutlineWidth.Handle, GWL_STYLE, Style | ES_NUMBER);
        }

        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            short nOutlineWidth;
            // TryParse fails on empty, non-numeric or out-of-short text; for example "40000" fails
            // to parse, and "0" parses but is rejected by the lower bound.
            if (!short.TryParse(textBoxOutlineWidth.Text, out nOutlineWidth) || nOutlineWidth < 1)
            {
                textBoxOutlineWidth.Focus();
                textBoxOutlineWidth.SelectAll();
                MessageBox.Show ("The specified outline width is not within the supported range. Please, enter a number higher than 0");
                return;
            }
            short nTranspFactor;
            // The accepted range is 0 through 255 inclusive, so "255" passes and "256" or "-1" is
            // rejected.
            if (!short.TryParse(textBoxTranspFactor.Text, out nTranspFactor) || nTranspFactor < 0 || nTranspFactor > 255)
            {
                textBoxTranspFactor.Focus();
                textBoxTranspFactor.SelectAll();
                MessageBox.Show ("The specified transparent factor is not within the supported range. Please, enter a number between 0 and 255");
                return;
            }
            WANALYZER_BUDDY_TEXT objBuddyText = new WANALYZER_BUDDY_TEXT();
            objBuddyText.colorText = labelTextColor.BackColor;
            objBuddyText.colorTextOutline = labelTextOutlineColor.BackColor;
            // The text already passed validation, so this conversion gives the same value as the
            // TryParse result.
            objBuddyText.nOutlineWidth = System.Convert.ToInt16(textBoxOutlineWidth.Text);
            objBuddyText.nTranspFactor = System.Convert.ToInt16(textBoxTranspFactor.Text);
            objBuddyText.bKeepVisible = checkBoxKeepVisible.Checked;
            // The radio buttons share one group box, so at most one is checked; when none of the
            // first eight is checked, the final else picks right-below.
            if (radioButtonLT.Checked)
                objBuddyText.nAlignment = enumBuddyAlignment.BUDDYTEXT_ALIGN_LEFT_ABOVE_BOTTOM;
            else if (radioButtonCT.Checked)
                objBuddyText.nAlignment = enumBuddyAlignment.BUDDYTEXT_ALIGN_CENTER_ABOVE_BOTTOM;
            else if (radioButtonRT.Checked)
                objBuddyText.nAlignment = enumBuddyAlignment.BUDDYTEXT_ALIGN_RIGHT_ABOVE_BOTTOM;
            else if (radioButtonLM.Checked)
                objBuddyText.nAlignment = enumBuddyAlignment.BUDDYTEXT_ALIGN_LEFT_AT_BOTTOM;
            else if (radioButtonCM.Checked)
                objBuddyText.nAlignment = enumBuddyAlignment.BUDDYTEXT_ALIGN_CENTER_AT_BOTTOM;
            else if (radioButtonRM.Checked)
                objBuddyText.nAlignment = enumBuddyAlignment.BUDDYTEXT_ALIGN_RIGHT_AT_BOTTOM;
            else if (radioButtonLB.Checked)
                objBuddyText.nAlignment = enumBuddyAlignment.BUDDYTEXT_ALIGN_LEFT_BELOW_BOTTOM;
            else if (radioButtonCB.Checked)
                objBuddyText.nAlignment = enumBuddyAlignment.BUDDYTEXT_ALIGN_CENTER_BELOW_BOTTOM;
            else
                objBuddyText.nAlignment = enumBuddyAlignment.BUDDYTEXT_ALIGN_RIGHT_BELOW_BOTTOM;

            // The text, parameters and font go to the control for the same item id used at load,
            // and the form closes right after.
            audioWaveformAnalyzer1.GraphicItemBuddyTextSet (m_nUniqueId, textBoxBuddyText.Text, objBuddyText, ref m_fontText);
            Close();
        }

        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void buttonChangeFont_Click(object sender, System.EventArgs e)
        {
            fontDialog1.Font = m_fontText;
            // Passing this makes the form the dialog's owner; any result other than OK leaves the
            // font and the preview unchanged.
            DialogResult res = fontDialog1.ShowDialog (this);
            if (res != DialogResult.OK)
                return;
            m_fontText = fontDialog1.Font;
            labelTicksSample.Font = m_fontText;
        }

        private void labelTextColor_Click(object sender, System.EventArgs e)
        {
            colorDialog1.Color = labelTextColor.BackColor;
            // One colour dialog serves both swatches; it is seeded with the current swatch colour,
            // so cancelling keeps that colour.
            DialogResult res = colorDialog1.ShowDialog();
            if (res != DialogResult.OK)
                return;
            labelTextColor.BackColor = colorDialog1.Color;
            // Keeps the preview text colour in step with the new swatch.
            labelTicksSample.ForeColor = labelTextColor.BackColor;
        }

        private void labelTextOutlineColor_Click(object sender, System.EventArgs e)
        {
            colorDialog1.Color = labelTextOutlineColor.BackColor;
            DialogResult res = colorDialog1.ShowDialog();
            if (res != DialogResult.OK)
                return;
            // Only the swatch changes, because the sample label has no outline to preview.
            labelTextOutlineColor.BackColor = colorDialog1.Color;
        }

        // Dispose
        // ------------------------------------------------------------------------
        protected override void Dispose( bool disposing )
        {
            // The components container is released only on an explicit dispose; base.Dispose then
            // runs in both cases.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

    }
}
