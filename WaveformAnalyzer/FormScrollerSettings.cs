/*
 * Dialog that edits the settings of one waveform scroller, identified by the window handle
 * m_hWndWaveformScroller, through audioWaveformAnalyzer1.DisplayWaveformScroller. On load it fills
 * the combo boxes, reads the current WSCROLLER_SETTINGS with SettingsGet and copies each field
 * into a control. On OK it validates the three numeric text boxes, reads the settings again,
 * overwrites them with the control values and writes them back with SettingsSet. Cancel closes
 * without writing, and m_bCancel records which button was used. The caller must assign both
 * internal fields before the form loads, because the Load handler uses them at once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing.Drawing2D;
using AudioWaveformAnalyzer;
using System.Drawing.Imaging;


namespace WaveformAnalyzer
{
    public class FormScrollerSettings : Form
    {
        /// <summary>
        /// Analyzer component whose DisplayWaveformScroller reads and writes the settings; it is
        /// dereferenced in Load and in OK with no null check, so it must be assigned before the
        /// form is shown.
        /// </summary>
        internal AudioWaveformAnalyzer.AudioWaveformAnalyzer audioWaveformAnalyzer1;

        // Pointers and handles of controls, windows and devices 
        internal IntPtr m_hWndWaveformScroller;

        /// <summary>
        /// Stays false (its default) until a button sets it, so the caller should read it only
        /// after the form has closed.
        /// </summary>
        public bool m_bCancel;      // The user canceled the changes

        // Constants
        private const Int32 GWL_STYLE = -16;    // Window style index
        /// <summary>
        /// Edit-control style bit ORed into three text boxes in Load so typing accepts only digits;
        /// OK still parses and range-checks the text before using it.
        /// </summary>
        private const Int32 ES_NUMBER = 0x2000; // Edit controls - Only digits

       /// <summary>
       /// Only builds the controls; settings are loaded in the Load handler because the caller
       /// assigns the analyzer and handle after construction.
       /// </summary>
       public FormScrollerSettings()
        {
            InitializeComponent();
        }


        #region PUBLIC methods

        /// <summary>
        /// Writes a 32-bit window attribute; used with GWL_STYLE to add ES_NUMBER to the text
        /// boxes.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        public static extern int SetWindowLong(IntPtr window, int index, int value);
        /// <summary>
        /// Reads the current style first so the OR in Load keeps every existing style bit.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetWindowLong")]
        public static extern int GetWindowLong(IntPtr window, int index);
        #endregion


        #region EVENT handlers: working code


        /// <summary>
        /// The form has been loaded, so we are ready to initialize controls and variables
        /// </summary>
        private void FormScrollerSettings_Load(object sender, EventArgs e)
        {
            // Fill stereo visualization combo box
            comboBoxStereoMode.Items.Add("Both channels");
            // Item order matters: Load and OK convert between SelectedIndex and the stereo mode
            // enum by plain casts, so index 0 is the first enum value, 1 the second, and so on.
            comboBoxStereoMode.Items.Add("Left channel");
            comboBoxStereoMode.Items.Add("Right channel");
            comboBoxStereoMode.Items.Add("Mixed channels");

            // Fill update speed combo box
            comboBoxUpdateSpeed.Items.Add("15 milliseconds");
            // Same index mapping for the update speed: a stored value of 2 selects the third item,
            // "45 milliseconds", and OK writes index 2 back.
            comboBoxUpdateSpeed.Items.Add("30 milliseconds");
            comboBoxUpdateSpeed.Items.Add("45 milliseconds");
            comboBoxUpdateSpeed.Items.Add("60 milliseconds");
            comboBoxUpdateSpeed.Items.Add("75 milliseconds");
            comboBoxUpdateSpeed.Items.Add("90 milliseconds");
            comboBoxUpdateSpeed.Items.Add("105 milliseconds");

            // Fill line dash styles
            comboBoxPlaybackLineDashStyle.Items.Add("Solid");
            comboBoxPlaybackLineDashStyle.Items.Add("Dashed");
            comboBoxPlaybackLineDashStyle.Items.Add("Dotted");
            comboBoxPlaybackLineDashStyle.Items.Add("Dash-Dot");
            comboBoxPlaybackLineDashStyle.Items.Add("Dash-Dot-Dot");
            // Provisional selection; it is replaced when the stored dash style is loaded below.
            comboBoxPlaybackLineDashStyle.SelectedIndex = 0;

            // Fill high end indicator line caps
            comboBoxPlaybackLineHighCap.Items.Add("Flat");
            comboBoxPlaybackLineHighCap.Items.Add("Square");
            comboBoxPlaybackLineHighCap.Items.Add("Round");
            comboBoxPlaybackLineHighCap.Items.Add("Triangle");
            comboBoxPlaybackLineHighCap.Items.Add("No anchor");
            comboBoxPlaybackLineHighCap.Items.Add("Square anchor");
            comboBoxPlaybackLineHighCap.Items.Add("Round anchor");
            comboBoxPlaybackLineHighCap.Items.Add("Diamond anchor");
            comboBoxPlaybackLineHighCap.Items.Add("Arrow anchor");
            // Fill low end indicator line caps
            comboBoxPlaybackLineLowCap.Items.Add("Flat");
            comboBoxPlaybackLineLowCap.Items.Add("Square");
            comboBoxPlaybackLineLowCap.Items.Add("Round");
            comboBoxPlaybackLineLowCap.Items.Add("Triangle");
            comboBoxPlaybackLineLowCap.Items.Add("No anchor");
            comboBoxPlaybackLineLowCap.Items.Add("Square anchor");
            comboBoxPlaybackLineLowCap.Items.Add("Round anchor");
            comboBoxPlaybackLineLowCap.Items.Add("Diamond anchor");
            comboBoxPlaybackLineLowCap.Items.Add("Arrow anchor");
            // Fill dash cap style
            comboBoxPlaybackLineDashCap.Items.Add("Flat");
            comboBoxPlaybackLineDashCap.Items.Add("Round");
            comboBoxPlaybackLineDashCap.Items.Add("Triangle");

            // Get scroller settings
            WSCROLLER_SETTINGS wsAux = new WSCROLLER_SETTINGS();
            // Fills wsAux by ref with the scroller's current settings; every control below is
            // initialised from it.
            audioWaveformAnalyzer1.DisplayWaveformScroller.SettingsGet(m_hWndWaveformScroller, ref wsAux);

            // Load current values
            checkBoxAppearance3d.Checked = wsAux.bAppearance3d;
            checkBoxUseHalfColor.Checked = wsAux.bUseHalfColorsForPeaks;
            labelBorder.BackColor = wsAux.colorBorder;
            labelPlaybackLine.BackColor = wsAux.colorPositionLine;
            labelWaveformBackground.BackColor = wsAux.colorWaveBackground;
            labelWaveformLineCenter.BackColor = wsAux.colorWaveLineCenter;
            labelWaveformLinePeaks.BackColor = wsAux.colorWaveLinePeak;
            checkBoxPlaybackLine.Checked = wsAux.bPositionLineShow;
            textBoxPlayLineWidth.Text = wsAux.nPositionLineWidth.ToString();
            textBoxPlayLineTransp.Text = wsAux.nPositionLineTranspFactor.ToString();
            // Each stored enum value becomes a list index; a value at or beyond the number of
            // items added above makes SelectedIndex throw ArgumentOutOfRangeException.
            comboBoxPlaybackLineDashStyle.SelectedIndex = (Int32)wsAux.nPositionLineDashStyle;
            comboBoxPlaybackLineHighCap.SelectedIndex = (Int32)wsAux.nPositionLineHighCap;
            comboBoxPlaybackLineLowCap.SelectedIndex = (Int32)wsAux.nPositionLineLowCap;
            comboBoxPlaybackLineDashCap.SelectedIndex = (Int32)wsAux.nPositionLineDashCap;
            comboBoxStereoMode.SelectedIndex = (Int32)wsAux.nStereoVisualizationMode;
            comboBoxUpdateSpeed.SelectedIndex = (Int32)wsAux.nUpdateSpeed;
            textBoxWaveIntensity.Text = wsAux.nWaveLineIntensityFactor.ToString();
            // Check boxes start unchecked, so only set bits need handling; for example, a mask
            // with only the horizontal-lines bit checks just that box.
            if ((wsAux.nGraphicItemsMask & enumGraphicItemMaskValues.WSGIMV_VERTICAL_LINES) != 0)
                checkBoxVerticalLines.Checked = true;
            if ((wsAux.nGraphicItemsMask & enumGraphicItemMaskValues.WSGIMV_HORIZONTAL_LINES) != 0)
                checkBoxHorizontalLines.Checked = true;
            if ((wsAux.nGraphicItemsMask & enumGraphicItemMaskValues.WSGIMV_WAVEFORM_RANGE) != 0)
                checkBoxWaveRanges.Checked = true;


            // Set some edit controls to accept digits only
            // Text box Play line width
            Int32 oldWindowStyle = GetWindowLong(textBoxPlayLineWidth.Handle, GWL_STYLE);
            // Reading Handle creates the native edit control if needed, so the style can be
            // changed here even before the form is shown.
            SetWindowLong(textBoxPlayLineWidth.Handle, GWL_STYLE, oldWindowStyle | ES_NUMBER);

            // Text box Wave color intensity
            oldWindowStyle = GetWindowLong(textBoxWaveIntensity.Handle, GWL_STYLE);
            SetWindowLong(textBoxWaveIntensity.Handle, GWL_STYLE, oldWindowStyle | ES_NUMBER);

            // Text box Transparent factor
            oldWindowStyle = GetWindowLong(textBoxPlayLineTransp.Handle, GWL_STYLE);
            SetWindowLong(textBoxPlayLineTransp.Handle, GWL_STYLE, oldWindowStyle | ES_NUMBER);
        }


        private void buttonOK_Click(object sender, EventArgs e)
        {
            // First check the numerics
            Int16 nValue;
            // Checks run in order and stop at the first failure, leaving the form open with the
            // bad text focused and selected. "150" fails the 0 to 100 range; "40000" fails
            // TryParse because it exceeds Int16.MaxValue.
            if (!Int16.TryParse(textBoxWaveIntensity.Text, out nValue) || (nValue < 0) || (nValue > 100))
            {
                textBoxWaveIntensity.Focus();
                textBoxWaveIntensity.SelectAll();
                MessageBox.Show("The specified value is not within the supported range. Please, enter a number between 0 and 100");
                return;
            }
            // Transparency accepts 0 to 255; "256" parses but fails the upper bound.
            if (!Int16.TryParse(textBoxPlayLineTransp.Text, out nValue) || (nValue < 0) || (nValue > 255))
            {
                textBoxPlayLineTransp.Focus();
                textBoxPlayLineTransp.SelectAll();
                MessageBox.Show("The specified value is not within the supported range. Please, enter a number between 0 and 255");
                return;
            }
            // Width has only a lower bound, so any Int16 from 1 to 32767 passes.
            if (!Int16.TryParse(textBoxPlayLineWidth.Text, out nValue) || (nValue < 1))
            {
                textBoxPlayLineWidth.Focus();
                textBoxPlayLineWidth.SelectAll();
                MessageBox.Show("The specified value is not within the supported range. Please, enter a number higher than 0");
                return;
            }

            // Get the current values
            WSCROLLER_SETTINGS wsAux = new WSCROLLER_SETTINGS();
            // Settings are read again rather than built from scratch, so any field this form does
            // not assign keeps the value the scroller reported.
            audioWaveformAnalyzer1.DisplayWaveformScroller.SettingsGet(m_hWndWaveformScroller, ref wsAux);

            // Refresh with user changes
            wsAux.bUseHalfColorsForPeaks = checkBoxUseHalfColor.Checked;
            wsAux.bAppearance3d = checkBoxAppearance3d.Checked;
            wsAux.colorBorder = labelBorder.BackColor;
            wsAux.colorPositionLine = labelPlaybackLine.BackColor;
            wsAux.colorWaveBackground = labelWaveformBackground.BackColor;
            wsAux.colorWaveLineCenter = labelWaveformLineCenter.BackColor;
            wsAux.colorWaveLinePeak = labelWaveformLinePeaks.BackColor;

            // Play line
            wsAux.bPositionLineShow = checkBoxPlaybackLine.Checked;
            // The same text already passed Int16.TryParse above, so this conversion gets a value
            // in the checked range.
            wsAux.nPositionLineWidth = System.Convert.ToInt16(textBoxPlayLineWidth.Text);
            wsAux.nPositionLineTranspFactor = System.Convert.ToInt16(textBoxPlayLineTransp.Text);
            // Selected indexes are cast back to the enums, relying on the item order set up in
            // Load.
            wsAux.nPositionLineDashStyle = (enumWaveformLineDashStyles)comboBoxPlaybackLineDashStyle.SelectedIndex;
            wsAux.nPositionLineHighCap = (enumLineCaps)comboBoxPlaybackLineHighCap.SelectedIndex;
            wsAux.nPositionLineLowCap = (enumLineCaps)comboBoxPlaybackLineLowCap.SelectedIndex;
            wsAux.nPositionLineDashCap = (enumLineDashCaps)comboBoxPlaybackLineDashCap.SelectedIndex;

            // Visualization
            wsAux.nStereoVisualizationMode = (enumWaveformStereoModes)comboBoxStereoMode.SelectedIndex;
            wsAux.nUpdateSpeed = (enumWaveScrollerAutoUpdate)comboBoxUpdateSpeed.SelectedIndex;
            wsAux.nWaveLineIntensityFactor = System.Convert.ToInt16(textBoxWaveIntensity.Text);

            // Graphic items on scroller
            wsAux.nGraphicItemsMask = 0;
            if (checkBoxVerticalLines.Checked)
                wsAux.nGraphicItemsMask |= enumGraphicItemMaskValues.WSGIMV_VERTICAL_LINES;
            if (checkBoxHorizontalLines.Checked)
                wsAux.nGraphicItemsMask |= enumGraphicItemMaskValues.WSGIMV_HORIZONTAL_LINES;
            if (checkBoxWaveRanges.Checked)
                wsAux.nGraphicItemsMask |= enumGraphicItemMaskValues.WSGIMV_WAVEFORM_RANGE;

            // Set the new values
            audioWaveformAnalyzer1.DisplayWaveformScroller.SettingsSet(m_hWndWaveformScroller, wsAux);

            // OK pressed
            m_bCancel = false;
            // The flag is set before Close so the caller sees it once the form has closed.
            Close();
        }


        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Forget the changes
            m_bCancel = true;
            // Nothing is written back; the scroller keeps the settings it had before the dialog
            // opened.
            Close();
        }


        /// <summary>
        /// Each swatch label's BackColor is the only store for its colour until OK copies it into
        /// the settings. The shared dialog is seeded with the swatch colour so it opens on it; on
        /// any result other than OK the swatch stays unchanged.
        /// </summary>
        private void labelBorder_Click(object sender, EventArgs e)
        {
            // Select the new Color
            colorDialog1.Color = labelBorder.BackColor;
            DialogResult result = colorDialog1.ShowDialog();
            if (result != DialogResult.OK)
                return;

            // Assign the new color
            labelBorder.BackColor = colorDialog1.Color;
        }


        /// <summary>
        /// Same swatch pattern as the border, for the playback position line colour.
        /// </summary>
        private void labelPlaybackLine_Click(object sender, EventArgs e)
        {
            // Select the new Color
            colorDialog1.Color = labelPlaybackLine.BackColor;
            DialogResult result = colorDialog1.ShowDialog();
            if (result != DialogResult.OK)
                return;

            // Assign the new color
            labelPlaybackLine.BackColor = colorDialog1.Color;
        }


        /// <summary>
        /// Same swatch pattern, for the waveform background colour.
        /// </summary>
        private void labelWaveformBackground_Click(object sender, EventArgs e)
        {
            // Select the new Color
            colorDialog1.Color = labelWaveformBackground.BackColor;
            DialogResult result = colorDialog1.ShowDialog();
            if (result != DialogResult.OK)
                return;

            // Assign the new color
            labelWaveformBackground.BackColor = colorDialog1.Color;
        }


        /// <summary>
        /// Same swatch pattern, for the waveform centre line colour.
        /// </summary>
        private void labelWaveformLineCenter_Click(object sender, EventArgs e)
        {
            // Select the new Color
            colorDialog1.Color = labelWaveformLineCenter.BackColor;
            DialogResult result = colorDialog1.ShowDialog();
            if (result != DialogResult.OK)
                return;

            // Assign the new color
            labelWaveformLineCenter.BackColor = colorDialog1.Color;
        }


        /// <summary>
        /// Same swatch pattern, for the waveform peak line colour.
        /// </summary>
        private void labelWaveformLinePeaks_Click(object sender, EventArgs e)
        {
            // Select the new Color
            colorDialog1.Color = labelWaveformLinePeaks.BackColor;
            DialogResult result = colorDialog1.ShowDialog();
            if (result != DialogResult.OK)
                return;

            // Assign the new color
            labelWaveformLinePeaks.BackColor = colorDialog1.Color;
        }
        #endregion



        #region EVENT handlers: automatic generated code

        /// <summary>
        /// The container is released only on an explicit Dispose and only when it is not null, then
        /// the base form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the handlers. ControlBox is false, so the form has no
        /// title-bar close button. Combo boxes use DropDownList, so the user can only pick listed
        /// items and the index casts stay in range.
        /// </summary>
        private void InitializeComponent()
        {
            groupBox4 = new System.Windows.Forms.GroupBox();
            textBoxPlayLineTransp = new System.Windows.Forms.TextBox();
            label16 = new System.Windows.Forms.Label();
            comboBoxPlaybackLineDashCap = new System.Windows.Forms.ComboBox();
            label5 = new System.Windows.Forms.Label();
            comboBoxPlaybackLineLowCap = new System.Windows.Forms.ComboBox();
            label9 = new System.Windows.Forms.Label();
            comboBoxPlaybackLineHighCap = new System.Windows.Forms.ComboBox();
            label12 = new System.Windows.Forms.Label();
            checkBoxPlaybackLine = new System.Windows.Forms.CheckBox();
            textBoxPlayLineWidth = new System.Windows.Forms.TextBox();
            label2 = new System.Windows.Forms.Label();
            comboBoxPlaybackLineDashStyle = new System.Windows.Forms.ComboBox();
            label13 = new System.Windows.Forms.Label();
            buttonCancel = new System.Windows.Forms.Button();
            buttonOK = new System.Windows.Forms.Button();
            groupBox2 = new System.Windows.Forms.GroupBox();
            comboBoxUpdateSpeed = new System.Windows.Forms.ComboBox();
            label11 = new System.Windows.Forms.Label();
            textBoxWaveIntensity = new System.Windows.Forms.TextBox();
            label8 = new System.Windows.Forms.Label();
            comboBoxStereoMode = new System.Windows.Forms.ComboBox();
            label10 = new System.Windows.Forms.Label();
            groupBox3 = new System.Windows.Forms.GroupBox();
            checkBoxWaveRanges = new System.Windows.Forms.CheckBox();
            checkBoxHorizontalLines = new System.Windows.Forms.CheckBox();
            checkBoxVerticalLines = new System.Windows.Forms.CheckBox();
            colorDialog1 = new System.Windows.Forms.ColorDialog();
            labelPlaybackLine = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            labelWaveformBackground = new System.Windows.Forms.Label();
            labelWaveformLinePeaks = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            labelWaveformLineCenter = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            labelBorder = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            checkBoxUseHalfColor = new System.Windows.Forms.CheckBox();
            groupBox1 = new System.Windows.Forms.GroupBox();
            checkBoxAppearance3d = new System.Windows.Forms.CheckBox();
            groupBox4.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox3.SuspendLayout();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(textBoxPlayLineTransp);
            groupBox4.Controls.Add(label16);
            groupBox4.Controls.Add(comboBoxPlaybackLineDashCap);
            groupBox4.Controls.Add(label5);
            groupBox4.Controls.Add(comboBoxPlaybackLineLowCap);
            groupBox4.Controls.Add(label9);
            groupBox4.Controls.Add(comboBoxPlaybackLineHighCap);
            groupBox4.Controls.Add(label12);
            groupBox4.Controls.Add(checkBoxPlaybackLine);
            groupBox4.Controls.Add(textBoxPlayLineWidth);
            groupBox4.Controls.Add(label2);
            groupBox4.Controls.Add(comboBoxPlaybackLineDashStyle);
            groupBox4.Controls.Add(label13);
            groupBox4.Location = new System.Drawing.Point(14, 226);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new System.Drawing.Size(623, 83);
            groupBox4.TabIndex = 16;
            groupBox4.TabStop = false;
            groupBox4.Text = "Playback position line";
            // 
            // textBoxPlayLineTransp
            // 
            textBoxPlayLineTransp.Location = new System.Drawing.Point(556, 50);
            textBoxPlayLineTransp.Name = "textBoxPlayLineTransp";
            textBoxPlayLineTransp.Size = new System.Drawing.Size(43, 20);
            textBoxPlayLineTransp.TabIndex = 40;
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Location = new System.Drawing.Point(456, 53);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(94, 13);
            label16.TabIndex = 39;
            label16.Text = "Transparent factor";
            // 
            // comboBoxPlaybackLineDashCap
            // 
            comboBoxPlaybackLineDashCap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxPlaybackLineDashCap.FormattingEnabled = true;
            comboBoxPlaybackLineDashCap.Location = new System.Drawing.Point(337, 43);
            comboBoxPlaybackLineDashCap.Name = "comboBoxPlaybackLineDashCap";
            comboBoxPlaybackLineDashCap.Size = new System.Drawing.Size(100, 21);
            comboBoxPlaybackLineDashCap.TabIndex = 38;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(337, 27);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(90, 13);
            label5.TabIndex = 37;
            label5.Text = "Type of dash cap";
            // 
            // comboBoxPlaybackLineLowCap
            // 
            comboBoxPlaybackLineLowCap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxPlaybackLineLowCap.FormattingEnabled = true;
            comboBoxPlaybackLineLowCap.Location = new System.Drawing.Point(231, 43);
            comboBoxPlaybackLineLowCap.Name = "comboBoxPlaybackLineLowCap";
            comboBoxPlaybackLineLowCap.Size = new System.Drawing.Size(100, 21);
            comboBoxPlaybackLineLowCap.TabIndex = 36;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(231, 27);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(83, 13);
            label9.TabIndex = 35;
            label9.Text = "Type of low cap";
            // 
            // comboBoxPlaybackLineHighCap
            // 
            comboBoxPlaybackLineHighCap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxPlaybackLineHighCap.FormattingEnabled = true;
            comboBoxPlaybackLineHighCap.Location = new System.Drawing.Point(125, 43);
            comboBoxPlaybackLineHighCap.Name = "comboBoxPlaybackLineHighCap";
            comboBoxPlaybackLineHighCap.Size = new System.Drawing.Size(100, 21);
            comboBoxPlaybackLineHighCap.TabIndex = 34;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(125, 27);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(87, 13);
            label12.TabIndex = 33;
            label12.Text = "Type of high cap";
            // 
            // checkBoxPlaybackLine
            // 
            checkBoxPlaybackLine.AutoSize = true;
            checkBoxPlaybackLine.Location = new System.Drawing.Point(117, 0);
            checkBoxPlaybackLine.Name = "checkBoxPlaybackLine";
            checkBoxPlaybackLine.Size = new System.Drawing.Size(56, 17);
            checkBoxPlaybackLine.TabIndex = 32;
            checkBoxPlaybackLine.Text = "Visible";
            checkBoxPlaybackLine.UseVisualStyleBackColor = true;
            // 
            // textBoxPlayLineWidth
            // 
            textBoxPlayLineWidth.Location = new System.Drawing.Point(556, 24);
            textBoxPlayLineWidth.Name = "textBoxPlayLineWidth";
            textBoxPlayLineWidth.Size = new System.Drawing.Size(43, 20);
            textBoxPlayLineWidth.TabIndex = 31;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(515, 27);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(35, 13);
            label2.TabIndex = 30;
            label2.Text = "Width";
            // 
            // comboBoxPlaybackLineDashStyle
            // 
            comboBoxPlaybackLineDashStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxPlaybackLineDashStyle.FormattingEnabled = true;
            comboBoxPlaybackLineDashStyle.Location = new System.Drawing.Point(16, 43);
            comboBoxPlaybackLineDashStyle.Name = "comboBoxPlaybackLineDashStyle";
            comboBoxPlaybackLineDashStyle.Size = new System.Drawing.Size(100, 21);
            comboBoxPlaybackLineDashStyle.TabIndex = 29;
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(16, 27);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(93, 13);
            label13.TabIndex = 28;
            label13.Text = "Type of dash style";
            // 
            // buttonCancel
            // 
            buttonCancel.Location = new System.Drawing.Point(332, 327);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(94, 25);
            buttonCancel.TabIndex = 15;
            buttonCancel.Text = "Cancel";
            buttonCancel.UseVisualStyleBackColor = true;
            buttonCancel.Click += buttonCancel_Click;
            // 
            // buttonOK
            // 
            buttonOK.Location = new System.Drawing.Point(220, 327);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new System.Drawing.Size(94, 25);
            buttonOK.TabIndex = 14;
            buttonOK.Text = "OK";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += buttonOK_Click;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(checkBoxAppearance3d);
            groupBox2.Controls.Add(comboBoxUpdateSpeed);
            groupBox2.Controls.Add(label11);
            groupBox2.Controls.Add(textBoxWaveIntensity);
            groupBox2.Controls.Add(label8);
            groupBox2.Controls.Add(comboBoxStereoMode);
            groupBox2.Controls.Add(label10);
            groupBox2.Location = new System.Drawing.Point(211, 12);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(278, 197);
            groupBox2.TabIndex = 17;
            groupBox2.TabStop = false;
            groupBox2.Text = "Visualization";
            // 
            // comboBoxUpdateSpeed
            // 
            comboBoxUpdateSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxUpdateSpeed.FormattingEnabled = true;
            comboBoxUpdateSpeed.Location = new System.Drawing.Point(34, 128);
            comboBoxUpdateSpeed.Name = "comboBoxUpdateSpeed";
            comboBoxUpdateSpeed.Size = new System.Drawing.Size(243, 21);
            comboBoxUpdateSpeed.TabIndex = 14;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(31, 112);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(74, 13);
            label11.TabIndex = 13;
            label11.Text = "Update speed";
            // 
            // textBoxWaveIntensity
            // 
            textBoxWaveIntensity.Location = new System.Drawing.Point(234, 168);
            textBoxWaveIntensity.Name = "textBoxWaveIntensity";
            textBoxWaveIntensity.Size = new System.Drawing.Size(43, 20);
            textBoxWaveIntensity.TabIndex = 12;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(31, 171);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(146, 13);
            label8.TabIndex = 11;
            label8.Text = "Waveform line intensity factor";
            // 
            // comboBoxStereoMode
            // 
            comboBoxStereoMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxStereoMode.FormattingEnabled = true;
            comboBoxStereoMode.Location = new System.Drawing.Point(34, 76);
            comboBoxStereoMode.Name = "comboBoxStereoMode";
            comboBoxStereoMode.Size = new System.Drawing.Size(243, 21);
            comboBoxStereoMode.TabIndex = 7;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(31, 60);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(127, 13);
            label10.TabIndex = 3;
            label10.Text = "Stereo visualization mode";
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(checkBoxWaveRanges);
            groupBox3.Controls.Add(checkBoxHorizontalLines);
            groupBox3.Controls.Add(checkBoxVerticalLines);
            groupBox3.Location = new System.Drawing.Point(495, 15);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(142, 194);
            groupBox3.TabIndex = 18;
            groupBox3.TabStop = false;
            groupBox3.Text = "Graphic items on scroller";
            // 
            // checkBoxWaveRanges
            // 
            checkBoxWaveRanges.AutoSize = true;
            checkBoxWaveRanges.Location = new System.Drawing.Point(18, 82);
            checkBoxWaveRanges.Name = "checkBoxWaveRanges";
            checkBoxWaveRanges.Size = new System.Drawing.Size(90, 17);
            checkBoxWaveRanges.TabIndex = 2;
            checkBoxWaveRanges.Text = "Wave ranges";
            checkBoxWaveRanges.UseVisualStyleBackColor = true;
            // 
            // checkBoxHorizontalLines
            // 
            checkBoxHorizontalLines.AutoSize = true;
            checkBoxHorizontalLines.Location = new System.Drawing.Point(18, 54);
            checkBoxHorizontalLines.Name = "checkBoxHorizontalLines";
            checkBoxHorizontalLines.Size = new System.Drawing.Size(97, 17);
            checkBoxHorizontalLines.TabIndex = 1;
            checkBoxHorizontalLines.Text = "Horizontal lines";
            checkBoxHorizontalLines.UseVisualStyleBackColor = true;
            // 
            // checkBoxVerticalLines
            // 
            checkBoxVerticalLines.AutoSize = true;
            checkBoxVerticalLines.Location = new System.Drawing.Point(18, 24);
            checkBoxVerticalLines.Name = "checkBoxVerticalLines";
            checkBoxVerticalLines.Size = new System.Drawing.Size(85, 17);
            checkBoxVerticalLines.TabIndex = 0;
            checkBoxVerticalLines.Text = "Vertical lines";
            checkBoxVerticalLines.UseVisualStyleBackColor = true;
            // 
            // labelPlaybackLine
            // 
            labelPlaybackLine.BackColor = System.Drawing.Color.White;
            labelPlaybackLine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            labelPlaybackLine.ForeColor = System.Drawing.Color.Black;
            labelPlaybackLine.Location = new System.Drawing.Point(153, 56);
            labelPlaybackLine.Name = "labelPlaybackLine";
            labelPlaybackLine.Size = new System.Drawing.Size(16, 16);
            labelPlaybackLine.TabIndex = 3;
            labelPlaybackLine.Click += labelPlaybackLine_Click;
            // 
            // label4
            // 
            label4.Location = new System.Drawing.Point(18, 56);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(124, 16);
            label4.TabIndex = 12;
            label4.Text = "Playback position line";
            label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelWaveformBackground
            // 
            labelWaveformBackground.BackColor = System.Drawing.Color.White;
            labelWaveformBackground.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            labelWaveformBackground.ForeColor = System.Drawing.Color.Black;
            labelWaveformBackground.Location = new System.Drawing.Point(153, 84);
            labelWaveformBackground.Name = "labelWaveformBackground";
            labelWaveformBackground.Size = new System.Drawing.Size(16, 16);
            labelWaveformBackground.TabIndex = 19;
            labelWaveformBackground.Click += labelWaveformBackground_Click;
            // 
            // labelWaveformLinePeaks
            // 
            labelWaveformLinePeaks.BackColor = System.Drawing.Color.White;
            labelWaveformLinePeaks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            labelWaveformLinePeaks.ForeColor = System.Drawing.Color.Black;
            labelWaveformLinePeaks.Location = new System.Drawing.Point(153, 140);
            labelWaveformLinePeaks.Name = "labelWaveformLinePeaks";
            labelWaveformLinePeaks.Size = new System.Drawing.Size(16, 16);
            labelWaveformLinePeaks.TabIndex = 20;
            labelWaveformLinePeaks.Click += labelWaveformLinePeaks_Click;
            // 
            // label6
            // 
            label6.Location = new System.Drawing.Point(18, 84);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(124, 16);
            label6.TabIndex = 21;
            label6.Text = "Waveform background";
            label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            label3.Location = new System.Drawing.Point(18, 140);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(124, 16);
            label3.TabIndex = 22;
            label3.Text = "Waveform line peaks";
            label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelWaveformLineCenter
            // 
            labelWaveformLineCenter.BackColor = System.Drawing.Color.White;
            labelWaveformLineCenter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            labelWaveformLineCenter.ForeColor = System.Drawing.SystemColors.ControlText;
            labelWaveformLineCenter.Location = new System.Drawing.Point(153, 112);
            labelWaveformLineCenter.Name = "labelWaveformLineCenter";
            labelWaveformLineCenter.Size = new System.Drawing.Size(16, 16);
            labelWaveformLineCenter.TabIndex = 23;
            labelWaveformLineCenter.Click += labelWaveformLineCenter_Click;
            // 
            // label1
            // 
            label1.Location = new System.Drawing.Point(18, 112);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(124, 16);
            label1.TabIndex = 24;
            label1.Text = "Waveform line center";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelBorder
            // 
            labelBorder.BackColor = System.Drawing.Color.White;
            labelBorder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            labelBorder.ForeColor = System.Drawing.Color.Black;
            labelBorder.Location = new System.Drawing.Point(153, 28);
            labelBorder.Name = "labelBorder";
            labelBorder.Size = new System.Drawing.Size(16, 16);
            labelBorder.TabIndex = 25;
            labelBorder.Click += labelBorder_Click;
            // 
            // label7
            // 
            label7.Location = new System.Drawing.Point(18, 28);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(124, 16);
            label7.TabIndex = 26;
            label7.Text = "Border";
            label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBoxUseHalfColor
            // 
            checkBoxUseHalfColor.AutoSize = true;
            checkBoxUseHalfColor.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            checkBoxUseHalfColor.Location = new System.Drawing.Point(30, 170);
            checkBoxUseHalfColor.Name = "checkBoxUseHalfColor";
            checkBoxUseHalfColor.Size = new System.Drawing.Size(138, 17);
            checkBoxUseHalfColor.TabIndex = 31;
            checkBoxUseHalfColor.Text = "Use half color for peaks";
            checkBoxUseHalfColor.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(checkBoxUseHalfColor);
            groupBox1.Controls.Add(label7);
            groupBox1.Controls.Add(labelBorder);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(labelWaveformLineCenter);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(label6);
            groupBox1.Controls.Add(labelWaveformLinePeaks);
            groupBox1.Controls.Add(labelWaveformBackground);
            groupBox1.Controls.Add(label4);
            groupBox1.Controls.Add(labelPlaybackLine);
            groupBox1.Location = new System.Drawing.Point(12, 12);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(193, 197);
            groupBox1.TabIndex = 13;
            groupBox1.TabStop = false;
            groupBox1.Text = "Colors (click color rectangle to edit)";
            // 
            // checkBoxAppearance3d
            // 
            checkBoxAppearance3d.AutoSize = true;
            checkBoxAppearance3d.Location = new System.Drawing.Point(33, 27);
            checkBoxAppearance3d.Name = "checkBoxAppearance3d";
            checkBoxAppearance3d.Size = new System.Drawing.Size(101, 17);
            checkBoxAppearance3d.TabIndex = 15;
            checkBoxAppearance3d.Text = "Appearance 3D";
            checkBoxAppearance3d.UseVisualStyleBackColor = true;
            // 
            // FormScrollerSettings
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(649, 368);
            ControlBox = false;
            Controls.Add(groupBox3);
            Controls.Add(groupBox2);
            Controls.Add(groupBox4);
            Controls.Add(buttonCancel);
            Controls.Add(buttonOK);
            Controls.Add(groupBox1);
            Name = "FormScrollerSettings";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Waveform scroller settings";
            Load += FormScrollerSettings_Load;
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// Released in Dispose when it is not null; it is not assigned in InitializeComponent.
        /// </summary>
        private IContainer components;
        private GroupBox groupBox4;
        private TextBox textBoxPlayLineTransp;
        private Label label16;
        private ComboBox comboBoxPlaybackLineDashCap;
        private Label label5;
        private ComboBox comboBoxPlaybackLineLowCap;
        private Label label9;
        private ComboBox comboBoxPlaybackLineHighCap;
        private Label label12;
        private CheckBox checkBoxPlaybackLine;
        private TextBox textBoxPlayLineWidth;
        private Label label2;
        private ComboBox comboBoxPlaybackLineDashStyle;
        private Label label13;
        private Button buttonCancel;
        private Button buttonOK;
        private GroupBox groupBox2;
        private TextBox textBoxWaveIntensity;
        private Label label8;
        private ComboBox comboBoxStereoMode;
        private Label label10;
        private ComboBox comboBoxUpdateSpeed;
        private Label label11;
        private GroupBox groupBox3;
        private CheckBox checkBoxWaveRanges;
        private CheckBox checkBoxHorizontalLines;
        private CheckBox checkBoxVerticalLines;
        /// <summary>
        /// One dialog shared by all five colour swatches; each handler sets its Color before
        /// showing it.
        /// </summary>
        private ColorDialog colorDialog1;
        private CheckBox checkBoxAppearance3d;
        /// <summary>
        /// Label swatches hold the edited colours in BackColor; their white designer default is
        /// replaced in Load.
        /// </summary>
        private Label labelPlaybackLine;
        private Label label4;
        private Label labelWaveformBackground;
        private Label labelWaveformLinePeaks;
        private Label label6;
        private Label label3;
        private Label labelWaveformLineCenter;
        private Label label1;
        private Label labelBorder;
        private Label label7;
        private CheckBox checkBoxUseHalfColor;
        private GroupBox groupBox1;        
        #endregion
    }
}
