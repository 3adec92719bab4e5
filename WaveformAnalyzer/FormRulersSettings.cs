/*
 * Lets the user edit the ruler settings of the analyzer held in audioWaveformAnalyzer1, which this
 * form never creates, so the caller must set it before the form loads. On load, the current
 * settings and font are read from the analyzer into color swatches, check boxes, a scale combo and
 * three size boxes. Clicking a swatch or the font button edits the dialog's copy and refreshes the
 * labelTicksSample preview. OK validates the sizes, rebuilds the settings and pushes them back to
 * the analyzer, while m_bCancel tells the caller which button closed the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace WaveformAnalyzer
{
    public class FormRulersSettings : Form
    {
        /// <summary>
        /// Index passed to GetWindowLong/SetWindowLong to read or replace a window's style bits.
        /// </summary>
        private const int GWL_STYLE = -16;
        /// <summary>
        /// Edit-control style bit that makes a text box accept only typed digits.
        /// </summary>
        private const int ES_NUMBER = 0x00002000;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox checkBoxRulerBottom;
        private System.Windows.Forms.CheckBox checkBoxRulerTop;
        private System.Windows.Forms.CheckBox checkBoxRulerRight;
        private System.Windows.Forms.CheckBox checkBoxRulerLeft;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label labelTexts;
        private System.Windows.Forms.Label labelTicks;
        private System.Windows.Forms.Label labelBackground;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.CheckBox checkBoxTicksBottom;
        private System.Windows.Forms.CheckBox checkBoxTicksTop;
        private System.Windows.Forms.CheckBox checkBoxTicksRight;
        private System.Windows.Forms.CheckBox checkBoxTicksLeft;
        private System.Windows.Forms.ComboBox comboBoxScale;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.Button buttonChangeFont;
        private System.Windows.Forms.Label labelTicksSample;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textBoxTopTimeHeight;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox textBoxAmplitudeWidth;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxBottomTimeHeight;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Source and target of every settings read and write; dereferenced in Load and OK without
        /// a null check.
        /// </summary>
        internal AudioWaveformAnalyzer.AudioWaveformAnalyzer audioWaveformAnalyzer1;

        /// <summary>
        /// Set to true by Cancel and false by a successful OK; the caller reads it after the form
        /// closes.
        /// </summary>
        public bool m_bCancel;
        /// <summary>
        /// Working font: filled by Load from the analyzer, replaced by the font dialog, and written
        /// back on OK.
        /// </summary>
        public System.Drawing.Font m_fontText;

        /// <summary>
        /// Win32 style calls, used only in Load to switch the size text boxes to digits-only input.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SetWindowLong(IntPtr window, int index, int value);

        [DllImport("user32.dll")]
        public static extern int GetWindowLong(IntPtr window, int index);

        public FormRulersSettings()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds three groups: colors, dimensions and visibility/scale, and wires the Load and
        /// click handlers. With ControlBox off, the buttons are the only shown way to close the
        /// form.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.comboBoxScale = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.checkBoxTicksBottom = new System.Windows.Forms.CheckBox();
            this.checkBoxTicksTop = new System.Windows.Forms.CheckBox();
            this.checkBoxTicksRight = new System.Windows.Forms.CheckBox();
            this.checkBoxTicksLeft = new System.Windows.Forms.CheckBox();
            this.checkBoxRulerBottom = new System.Windows.Forms.CheckBox();
            this.checkBoxRulerTop = new System.Windows.Forms.CheckBox();
            this.checkBoxRulerRight = new System.Windows.Forms.CheckBox();
            this.checkBoxRulerLeft = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.labelTexts = new System.Windows.Forms.Label();
            this.labelTicks = new System.Windows.Forms.Label();
            this.labelBackground = new System.Windows.Forms.Label();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.buttonChangeFont = new System.Windows.Forms.Button();
            this.labelTicksSample = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBoxBottomTimeHeight = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxTopTimeHeight = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.textBoxAmplitudeWidth = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.comboBoxScale);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.checkBoxTicksBottom);
            this.groupBox3.Controls.Add(this.checkBoxTicksTop);
            this.groupBox3.Controls.Add(this.checkBoxTicksRight);
            this.groupBox3.Controls.Add(this.checkBoxTicksLeft);
            this.groupBox3.Controls.Add(this.checkBoxRulerBottom);
            this.groupBox3.Controls.Add(this.checkBoxRulerTop);
            this.groupBox3.Controls.Add(this.checkBoxRulerRight);
            this.groupBox3.Controls.Add(this.checkBoxRulerLeft);
            this.groupBox3.Location = new System.Drawing.Point(257, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(409, 231);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Visualization";
            // 
            // comboBoxScale
            // 
            this.comboBoxScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxScale.FormattingEnabled = true;
            this.comboBoxScale.Location = new System.Drawing.Point(18, 168);
            this.comboBoxScale.Name = "comboBoxScale";
            this.comboBoxScale.Size = new System.Drawing.Size(193, 21);
            this.comboBoxScale.TabIndex = 18;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(14, 152);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(125, 13);
            this.label10.TabIndex = 17;
            this.label10.Text = "Scale for amplitude rulers";
            // 
            // checkBoxTicksBottom
            // 
            this.checkBoxTicksBottom.AutoSize = true;
            this.checkBoxTicksBottom.Location = new System.Drawing.Point(192, 121);
            this.checkBoxTicksBottom.Name = "checkBoxTicksBottom";
            this.checkBoxTicksBottom.Size = new System.Drawing.Size(158, 17);
            this.checkBoxTicksBottom.TabIndex = 9;
            this.checkBoxTicksBottom.Text = "Display ticks on ruler bottom";
            this.checkBoxTicksBottom.UseVisualStyleBackColor = true;
            // 
            // checkBoxTicksTop
            // 
            this.checkBoxTicksTop.AutoSize = true;
            this.checkBoxTicksTop.Location = new System.Drawing.Point(192, 90);
            this.checkBoxTicksTop.Name = "checkBoxTicksTop";
            this.checkBoxTicksTop.Size = new System.Drawing.Size(141, 17);
            this.checkBoxTicksTop.TabIndex = 8;
            this.checkBoxTicksTop.Text = "Display ticks on ruler top";
            this.checkBoxTicksTop.UseVisualStyleBackColor = true;
            // 
            // checkBoxTicksRight
            // 
            this.checkBoxTicksRight.AutoSize = true;
            this.checkBoxTicksRight.Location = new System.Drawing.Point(192, 61);
            this.checkBoxTicksRight.Name = "checkBoxTicksRight";
            this.checkBoxTicksRight.Size = new System.Drawing.Size(146, 17);
            this.checkBoxTicksRight.TabIndex = 7;
            this.checkBoxTicksRight.Text = "Display ticks on ruler right";
            this.checkBoxTicksRight.UseVisualStyleBackColor = true;
            // 
            // checkBoxTicksLeft
            // 
            this.checkBoxTicksLeft.AutoSize = true;
            this.checkBoxTicksLeft.Location = new System.Drawing.Point(192, 30);
            this.checkBoxTicksLeft.Name = "checkBoxTicksLeft";
            this.checkBoxTicksLeft.Size = new System.Drawing.Size(140, 17);
            this.checkBoxTicksLeft.TabIndex = 6;
            this.checkBoxTicksLeft.Text = "Display ticks on ruler left";
            this.checkBoxTicksLeft.UseVisualStyleBackColor = true;
            // 
            // checkBoxRulerBottom
            // 
            this.checkBoxRulerBottom.AutoSize = true;
            this.checkBoxRulerBottom.Location = new System.Drawing.Point(17, 121);
            this.checkBoxRulerBottom.Name = "checkBoxRulerBottom";
            this.checkBoxRulerBottom.Size = new System.Drawing.Size(140, 17);
            this.checkBoxRulerBottom.TabIndex = 5;
            this.checkBoxRulerBottom.Text = "Display time ruler bottom";
            this.checkBoxRulerBottom.UseVisualStyleBackColor = true;
            // 
            // checkBoxRulerTop
            // 
            this.checkBoxRulerTop.AutoSize = true;
            this.checkBoxRulerTop.Location = new System.Drawing.Point(17, 90);
            this.checkBoxRulerTop.Name = "checkBoxRulerTop";
            this.checkBoxRulerTop.Size = new System.Drawing.Size(123, 17);
            this.checkBoxRulerTop.TabIndex = 4;
            this.checkBoxRulerTop.Text = "Display time ruler top";
            this.checkBoxRulerTop.UseVisualStyleBackColor = true;
            // 
            // checkBoxRulerRight
            // 
            this.checkBoxRulerRight.AutoSize = true;
            this.checkBoxRulerRight.Location = new System.Drawing.Point(17, 61);
            this.checkBoxRulerRight.Name = "checkBoxRulerRight";
            this.checkBoxRulerRight.Size = new System.Drawing.Size(154, 17);
            this.checkBoxRulerRight.TabIndex = 1;
            this.checkBoxRulerRight.Text = "Display amplitude ruler right";
            this.checkBoxRulerRight.UseVisualStyleBackColor = true;
            // 
            // checkBoxRulerLeft
            // 
            this.checkBoxRulerLeft.AutoSize = true;
            this.checkBoxRulerLeft.Location = new System.Drawing.Point(17, 30);
            this.checkBoxRulerLeft.Name = "checkBoxRulerLeft";
            this.checkBoxRulerLeft.Size = new System.Drawing.Size(148, 17);
            this.checkBoxRulerLeft.TabIndex = 0;
            this.checkBoxRulerLeft.Text = "Display amplitude ruler left";
            this.checkBoxRulerLeft.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.labelTexts);
            this.groupBox2.Controls.Add(this.labelTicks);
            this.groupBox2.Controls.Add(this.labelBackground);
            this.groupBox2.Location = new System.Drawing.Point(12, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(239, 121);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Colors (click color rectangle to edit)";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(59, 91);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(138, 14);
            this.label12.TabIndex = 15;
            this.label12.Text = "Rulers text";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(59, 60);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(138, 14);
            this.label13.TabIndex = 14;
            this.label13.Text = "Rulers lines";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(59, 29);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(138, 14);
            this.label14.TabIndex = 13;
            this.label14.Text = "Rulers background";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelTexts
            // 
            this.labelTexts.BackColor = System.Drawing.Color.White;
            this.labelTexts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTexts.ForeColor = System.Drawing.Color.Black;
            this.labelTexts.Location = new System.Drawing.Point(208, 91);
            this.labelTexts.Name = "labelTexts";
            this.labelTexts.Size = new System.Drawing.Size(16, 16);
            this.labelTexts.TabIndex = 6;
            this.labelTexts.Click += new System.EventHandler(this.labelTexts_Click);
            // 
            // labelTicks
            // 
            this.labelTicks.BackColor = System.Drawing.Color.White;
            this.labelTicks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTicks.ForeColor = System.Drawing.Color.Black;
            this.labelTicks.Location = new System.Drawing.Point(208, 60);
            this.labelTicks.Name = "labelTicks";
            this.labelTicks.Size = new System.Drawing.Size(16, 16);
            this.labelTicks.TabIndex = 5;
            this.labelTicks.Click += new System.EventHandler(this.labelTicks_Click);
            // 
            // labelBackground
            // 
            this.labelBackground.BackColor = System.Drawing.Color.White;
            this.labelBackground.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelBackground.ForeColor = System.Drawing.Color.Black;
            this.labelBackground.Location = new System.Drawing.Point(208, 29);
            this.labelBackground.Name = "labelBackground";
            this.labelBackground.Size = new System.Drawing.Size(16, 16);
            this.labelBackground.TabIndex = 4;
            this.labelBackground.Click += new System.EventHandler(this.labelBackground_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(349, 362);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(94, 25);
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(237, 362);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(94, 25);
            this.buttonOK.TabIndex = 7;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonChangeFont
            // 
            this.buttonChangeFont.Location = new System.Drawing.Point(249, 306);
            this.buttonChangeFont.Name = "buttonChangeFont";
            this.buttonChangeFont.Size = new System.Drawing.Size(182, 27);
            this.buttonChangeFont.TabIndex = 9;
            this.buttonChangeFont.Text = "Change font ...";
            this.buttonChangeFont.UseVisualStyleBackColor = true;
            this.buttonChangeFont.Click += new System.EventHandler(this.buttonChangeFont_Click);
            // 
            // labelTicksSample
            // 
            this.labelTicksSample.Location = new System.Drawing.Point(271, 263);
            this.labelTicksSample.Name = "labelTicksSample";
            this.labelTicksSample.Size = new System.Drawing.Size(138, 29);
            this.labelTicksSample.TabIndex = 10;
            this.labelTicksSample.Text = "Ticks sample";
            this.labelTicksSample.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBoxBottomTimeHeight);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.textBoxTopTimeHeight);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.textBoxAmplitudeWidth);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Location = new System.Drawing.Point(12, 140);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(239, 103);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Dimensions";
            // 
            // textBoxBottomTimeHeight
            // 
            this.textBoxBottomTimeHeight.Location = new System.Drawing.Point(180, 75);
            this.textBoxBottomTimeHeight.Name = "textBoxBottomTimeHeight";
            this.textBoxBottomTimeHeight.Size = new System.Drawing.Size(43, 20);
            this.textBoxBottomTimeHeight.TabIndex = 48;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(57, 78);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(117, 13);
            this.label1.TabIndex = 47;
            this.label1.Text = "Bottom time ruler height";
            // 
            // textBoxTopTimeHeight
            // 
            this.textBoxTopTimeHeight.Location = new System.Drawing.Point(181, 49);
            this.textBoxTopTimeHeight.Name = "textBoxTopTimeHeight";
            this.textBoxTopTimeHeight.Size = new System.Drawing.Size(43, 20);
            this.textBoxTopTimeHeight.TabIndex = 46;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(72, 52);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(103, 13);
            this.label15.TabIndex = 45;
            this.label15.Text = "Top time ruler height";
            // 
            // textBoxAmplitudeWidth
            // 
            this.textBoxAmplitudeWidth.Location = new System.Drawing.Point(181, 21);
            this.textBoxAmplitudeWidth.Name = "textBoxAmplitudeWidth";
            this.textBoxAmplitudeWidth.Size = new System.Drawing.Size(43, 20);
            this.textBoxAmplitudeWidth.TabIndex = 44;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(71, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 13);
            this.label4.TabIndex = 43;
            this.label4.Text = "Amplitude ruler width";
            // 
            // FormRulersSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(681, 400);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.labelTicksSample);
            this.Controls.Add(this.buttonChangeFont);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Name = "FormRulersSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Waveform analyzer rulers settings";
            this.Load += new System.EventHandler(this.FormRulersSettings_Load);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }


        private void FormRulersSettings_Load(object sender, EventArgs e)
        {
            // Fill the volume scale combo box
            comboBoxScale.Items.Add("Linear");
            // Item order must match enumVolumeScales, because SelectedIndex is cast to and from
            // that enum: index 0 is Linear and 1 is Logarithmic.
            comboBoxScale.Items.Add("Logarithmic");

            // Get current settings
            AudioWaveformAnalyzer.WANALYZER_RULERS_SETTINGS settings = new AudioWaveformAnalyzer.WANALYZER_RULERS_SETTINGS();
   
            // Passing m_fontText by ref lets the analyzer hand back its current ruler font.
            audioWaveformAnalyzer1.SettingsRulersGet(ref settings, ref m_fontText);

            // Transfer to the dialog
            labelBackground.BackColor = settings.colorBackground;
            labelTicks.BackColor = settings.colorTicks;
            labelTexts.BackColor = settings.colorText;

            checkBoxRulerLeft.Checked = settings.bVisibleLeft;
            checkBoxRulerRight.Checked = settings.bVisibleRight;
            checkBoxRulerTop.Checked = settings.bVisibleTop;
            checkBoxRulerBottom.Checked = settings.bVisibleBottom;

            checkBoxTicksLeft.Checked = settings.bTicksLeft;
            checkBoxTicksRight.Checked = settings.bTicksRight;
            checkBoxTicksTop.Checked = settings.bTicksTop;
            checkBoxTicksBottom.Checked = settings.bTicksBottom;

            // The preview uses the background swatch as its back color and the text swatch as its
            // fore color, matching what the color handlers keep updated.
            labelTicksSample.BackColor = labelBackground.BackColor;
            labelTicksSample.ForeColor = labelTexts.BackColor;
            labelTicksSample.Font = m_fontText;

            // A scale value with no matching item index would make setting SelectedIndex throw
            // ArgumentOutOfRangeException.
            comboBoxScale.SelectedIndex = (Int16)settings.nAmplitudeScale;
            textBoxAmplitudeWidth.Text = settings.nVertRulerWidthInPix.ToString();
            textBoxTopTimeHeight.Text = settings.nTopRulerHeightInPix.ToString();
            textBoxBottomTimeHeight.Text = settings.nBottomRulerHeightInPix.ToString();

            // Change the TextBoxes to numeric fields
            Int32 TempStyle;
            // Reading Handle creates the native control if needed. OR-ing in ES_NUMBER keeps every
            // other existing style bit.
            TempStyle = GetWindowLong(textBoxAmplitudeWidth.Handle, GWL_STYLE);
            SetWindowLong(textBoxAmplitudeWidth.Handle, GWL_STYLE, TempStyle | ES_NUMBER);
            TempStyle = GetWindowLong(textBoxTopTimeHeight.Handle, GWL_STYLE);
            SetWindowLong(textBoxTopTimeHeight.Handle, GWL_STYLE, TempStyle | ES_NUMBER);
            TempStyle = GetWindowLong(textBoxBottomTimeHeight.Handle, GWL_STYLE);
            SetWindowLong(textBoxBottomTimeHeight.Handle, GWL_STYLE, TempStyle | ES_NUMBER);
        }


        private void buttonOK_Click(object sender, EventArgs e)
        {
            // i only validates. The checks run top, bottom, then width, and the first failure
            // focuses and selects that box and returns, leaving the form open.
            Int16 i;

            // First check the ruler sizes
            if (!Int16.TryParse(textBoxTopTimeHeight.Text, out i) || i < 15)
            {
                textBoxTopTimeHeight.Focus();
                textBoxTopTimeHeight.SelectAll();
                System.Windows.Forms.MessageBox.Show("The specified value is not within the supported range. Please, enter a number higher than 15");
                return;
            }

            if (!Int16.TryParse(textBoxBottomTimeHeight.Text, out i) || i < 15)
            {
                textBoxBottomTimeHeight.Focus();
                textBoxBottomTimeHeight.SelectAll();
                System.Windows.Forms.MessageBox.Show("The specified value is not within the supported range. Please, enter a number higher than 15");
                return;
            }

            // Text that doesn't parse as Int16 fails here, as well as values too small. For
            // example, "34" and "40000" are both rejected, while "35" passes.
            if (!Int16.TryParse(textBoxAmplitudeWidth.Text, out i) || i < 35)
            {
                textBoxAmplitudeWidth.Focus();
                textBoxAmplitudeWidth.SelectAll();
                System.Windows.Forms.MessageBox.Show("The specified value is not within the supported range. Please, enter a number higher than 35");
                return;
            }


            // Create the settings
            AudioWaveformAnalyzer.WANALYZER_RULERS_SETTINGS settings = new AudioWaveformAnalyzer.WANALYZER_RULERS_SETTINGS();

            // Get the current settings
            System.Drawing.Font tempFont = m_fontText;
            // Fetching the current settings first keeps any fields this dialog doesn't edit at
            // their present values. tempFont takes the returned font so the user's choice in
            // m_fontText isn't overwritten.
            audioWaveformAnalyzer1.SettingsRulersGet(ref settings, ref tempFont);

            settings.colorBackground = labelBackground.BackColor;
            settings.colorTicks = labelTicks.BackColor;
            settings.colorText = labelTexts.BackColor;

            settings.bVisibleLeft = checkBoxRulerLeft.Checked;
            settings.bVisibleRight = checkBoxRulerRight.Checked;
            settings.bVisibleTop = checkBoxRulerTop.Checked;
            settings.bVisibleBottom =  checkBoxRulerBottom.Checked;

            settings.bTicksLeft = checkBoxTicksLeft.Checked;
            settings.bTicksRight = checkBoxTicksRight.Checked;
            settings.bTicksTop = checkBoxTicksTop.Checked;
            settings.bTicksBottom = checkBoxTicksBottom.Checked;

            // Relies on the combo's item order matching enumVolumeScales.
            settings.nAmplitudeScale = (AudioWaveformAnalyzer.enumVolumeScales)comboBoxScale.SelectedIndex;
            // Convert.ToInt16 can't fail here, since all three texts already passed Int16.TryParse
            // above.
            settings.nVertRulerWidthInPix = Convert.ToInt16(textBoxAmplitudeWidth.Text);
            settings.nTopRulerHeightInPix =  Convert.ToInt16(textBoxTopTimeHeight.Text);
            settings.nBottomRulerHeightInPix =  Convert.ToInt16(textBoxBottomTimeHeight.Text);

            // The font written back is the dialog's working font, not the one just fetched into
            // tempFont.
            audioWaveformAnalyzer1.SettingsRulersSet(settings, m_fontText);
            m_bCancel = false;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            m_bCancel = true;
            Close();
        }

        /// <summary>
        /// The color dialog opens on the swatch's current color, and Cancel leaves it unchanged.
        /// The background color also feeds the preview's back color.
        /// </summary>
        private void labelBackground_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = labelBackground.BackColor;
            DialogResult result = colorDialog1.ShowDialog();
            if (result != DialogResult.OK)
                return;

            labelBackground.BackColor = colorDialog1.Color;
            labelTicksSample.BackColor = labelBackground.BackColor;
        }

        /// <summary>
        /// The ticks color has no preview, so only the swatch changes.
        /// </summary>
        private void labelTicks_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = labelTicks.BackColor;
            DialogResult result = colorDialog1.ShowDialog();
            if (result != DialogResult.OK)
                return;

            labelTicks.BackColor = colorDialog1.Color;
        }


        /// <summary>
        /// The text color drives the preview's fore color.
        /// </summary>
        private void labelTexts_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = labelTexts.BackColor;
            DialogResult result = colorDialog1.ShowDialog();
            if (result != DialogResult.OK)
                return;

            labelTexts.BackColor = colorDialog1.Color;
            labelTicksSample.ForeColor = labelTexts.BackColor;
        }


        /// <summary>
        /// The dialog opens on the working font. Only OK replaces m_fontText and the preview font,
        /// and the analyzer isn't touched until the form's OK.
        /// </summary>
        private void buttonChangeFont_Click(object sender, EventArgs e)
        {
            fontDialog1.Font = m_fontText;
            DialogResult result = fontDialog1.ShowDialog(this);
            if (result != DialogResult.OK)
                return;

            m_fontText =  fontDialog1.Font;
            labelTicksSample.Font = m_fontText;

        }
    }
}
