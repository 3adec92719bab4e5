using System;
using System.Windows.Forms;
using AudioWaveformAnalyzer;

namespace WaveformAnalyzer {
    public partial class FormText : Form {

        internal AudioWaveformAnalyzer.AudioWaveformAnalyzer audioWaveformAnalyzer1;
        internal short m_nUniqueId;

        #region Windows Form Code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox checkBoxKeepVisible;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton radioButtonRB;
        private System.Windows.Forms.RadioButton radioButtonCB;
        private System.Windows.Forms.RadioButton radioButtonLB;
        private System.Windows.Forms.RadioButton radioButtonRM;
        private System.Windows.Forms.RadioButton radioButtonCM;
        private System.Windows.Forms.RadioButton radioButtonLM;
        private System.Windows.Forms.RadioButton radioButtonRT;
        private System.Windows.Forms.RadioButton radioButtonCT;
        private System.Windows.Forms.RadioButton radioButtonLT;
        private System.Windows.Forms.TextBox textBoxTranspFactor;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.Button buttonChangeFont;
        private System.Windows.Forms.Label labelTicksSample;
        private System.Windows.Forms.TextBox textBoxBuddyText;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelTextColor;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelTextOutlineColor;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.TextBox textBoxOutlineWidth;
        private System.Windows.Forms.Label label4;

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBoxKeepVisible = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.radioButtonRB = new System.Windows.Forms.RadioButton();
            this.radioButtonCB = new System.Windows.Forms.RadioButton();
            this.radioButtonLB = new System.Windows.Forms.RadioButton();
            this.radioButtonRM = new System.Windows.Forms.RadioButton();
            this.radioButtonCM = new System.Windows.Forms.RadioButton();
            this.radioButtonLM = new System.Windows.Forms.RadioButton();
            this.radioButtonRT = new System.Windows.Forms.RadioButton();
            this.radioButtonCT = new System.Windows.Forms.RadioButton();
            this.radioButtonLT = new System.Windows.Forms.RadioButton();
            this.textBoxTranspFactor = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.buttonChangeFont = new System.Windows.Forms.Button();
            this.labelTicksSample = new System.Windows.Forms.Label();
            this.textBoxBuddyText = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelTextColor = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelTextOutlineColor = new System.Windows.Forms.Label();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.textBoxOutlineWidth = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxKeepVisible
            // 
            this.checkBoxKeepVisible.AutoSize = true;
            this.checkBoxKeepVisible.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxKeepVisible.Checked = true;
            this.checkBoxKeepVisible.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxKeepVisible.Location = new System.Drawing.Point(31, 142);
            this.checkBoxKeepVisible.Name = "checkBoxKeepVisible";
            this.checkBoxKeepVisible.Size = new System.Drawing.Size(201, 17);
            this.checkBoxKeepVisible.TabIndex = 191;
            this.checkBoxKeepVisible.Text = "Keep visible when going out of range";
            this.checkBoxKeepVisible.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.radioButtonRB);
            this.groupBox4.Controls.Add(this.radioButtonCB);
            this.groupBox4.Controls.Add(this.radioButtonLB);
            this.groupBox4.Controls.Add(this.radioButtonRM);
            this.groupBox4.Controls.Add(this.radioButtonCM);
            this.groupBox4.Controls.Add(this.radioButtonLM);
            this.groupBox4.Controls.Add(this.radioButtonRT);
            this.groupBox4.Controls.Add(this.radioButtonCT);
            this.groupBox4.Controls.Add(this.radioButtonLT);
            this.groupBox4.Location = new System.Drawing.Point(40, 167);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(324, 120);
            this.groupBox4.TabIndex = 190;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Change text alignment respect to the graphic item\'s position";
            // 
            // radioButtonRB
            // 
            this.radioButtonRB.Location = new System.Drawing.Point(218, 86);
            this.radioButtonRB.Name = "radioButtonRB";
            this.radioButtonRB.Size = new System.Drawing.Size(16, 16);
            this.radioButtonRB.TabIndex = 8;
            // 
            // radioButtonCB
            // 
            this.radioButtonCB.Location = new System.Drawing.Point(154, 86);
            this.radioButtonCB.Name = "radioButtonCB";
            this.radioButtonCB.Size = new System.Drawing.Size(16, 16);
            this.radioButtonCB.TabIndex = 7;
            // 
            // radioButtonLB
            // 
            this.radioButtonLB.Location = new System.Drawing.Point(90, 86);
            this.radioButtonLB.Name = "radioButtonLB";
            this.radioButtonLB.Size = new System.Drawing.Size(16, 16);
            this.radioButtonLB.TabIndex = 6;
            // 
            // radioButtonRM
            // 
            this.radioButtonRM.Location = new System.Drawing.Point(218, 62);
            this.radioButtonRM.Name = "radioButtonRM";
            this.radioButtonRM.Size = new System.Drawing.Size(16, 16);
            this.radioButtonRM.TabIndex = 5;
            // 
            // radioButtonCM
            // 
            this.radioButtonCM.Location = new System.Drawing.Point(154, 62);
            this.radioButtonCM.Name = "radioButtonCM";
            this.radioButtonCM.Size = new System.Drawing.Size(16, 16);
            this.radioButtonCM.TabIndex = 4;
            // 
            // radioButtonLM
            // 
            this.radioButtonLM.Location = new System.Drawing.Point(90, 62);
            this.radioButtonLM.Name = "radioButtonLM";
            this.radioButtonLM.Size = new System.Drawing.Size(16, 16);
            this.radioButtonLM.TabIndex = 3;
            // 
            // radioButtonRT
            // 
            this.radioButtonRT.Location = new System.Drawing.Point(218, 38);
            this.radioButtonRT.Name = "radioButtonRT";
            this.radioButtonRT.Size = new System.Drawing.Size(16, 16);
            this.radioButtonRT.TabIndex = 2;
            // 
            // radioButtonCT
            // 
            this.radioButtonCT.Location = new System.Drawing.Point(154, 38);
            this.radioButtonCT.Name = "radioButtonCT";
            this.radioButtonCT.Size = new System.Drawing.Size(16, 16);
            this.radioButtonCT.TabIndex = 1;
            // 
            // radioButtonLT
            // 
            this.radioButtonLT.Checked = true;
            this.radioButtonLT.Location = new System.Drawing.Point(90, 38);
            this.radioButtonLT.Name = "radioButtonLT";
            this.radioButtonLT.Size = new System.Drawing.Size(16, 16);
            this.radioButtonLT.TabIndex = 0;
            this.radioButtonLT.TabStop = true;
            // 
            // textBoxTranspFactor
            // 
            this.textBoxTranspFactor.Location = new System.Drawing.Point(218, 116);
            this.textBoxTranspFactor.Name = "textBoxTranspFactor";
            this.textBoxTranspFactor.Size = new System.Drawing.Size(43, 20);
            this.textBoxTranspFactor.TabIndex = 189;
            this.textBoxTranspFactor.Text = "0";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(118, 119);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(94, 13);
            this.label15.TabIndex = 188;
            this.label15.Text = "Transparent factor";
           
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(213, 405);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(88, 32);
            this.buttonCancel.TabIndex = 185;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(104, 405);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(88, 32);
            this.buttonOK.TabIndex = 184;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonChangeFont
            // 
            this.buttonChangeFont.Location = new System.Drawing.Point(104, 355);
            this.buttonChangeFont.Name = "buttonChangeFont";
            this.buttonChangeFont.Size = new System.Drawing.Size(197, 27);
            this.buttonChangeFont.TabIndex = 192;
            this.buttonChangeFont.Text = "Change font ...";
            this.buttonChangeFont.UseVisualStyleBackColor = true;
            this.buttonChangeFont.Click += new System.EventHandler(this.buttonChangeFont_Click);
            // 
            // labelTicksSample
            // 
            this.labelTicksSample.Location = new System.Drawing.Point(40, 290);
            this.labelTicksSample.Name = "labelTicksSample";
            this.labelTicksSample.Size = new System.Drawing.Size(324, 49);
            this.labelTicksSample.TabIndex = 193;
            this.labelTicksSample.Text = "Text sample";
            this.labelTicksSample.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBoxBuddyText
            // 
            this.textBoxBuddyText.Location = new System.Drawing.Point(216, 23);
            this.textBoxBuddyText.Name = "textBoxBuddyText";
            this.textBoxBuddyText.Size = new System.Drawing.Size(149, 20);
            this.textBoxBuddyText.TabIndex = 194;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(184, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(28, 13);
            this.label1.TabIndex = 195;
            this.label1.Text = "Text";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(74, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(138, 14);
            this.label3.TabIndex = 197;
            this.label3.Text = "Text color";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelTextColor
            // 
            this.labelTextColor.BackColor = System.Drawing.Color.White;
            this.labelTextColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTextColor.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelTextColor.Location = new System.Drawing.Point(218, 48);
            this.labelTextColor.Name = "labelTextColor";
            this.labelTextColor.Size = new System.Drawing.Size(16, 16);
            this.labelTextColor.TabIndex = 196;
            this.labelTextColor.Click += new System.EventHandler(this.labelTextColor_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(74, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(138, 14);
            this.label2.TabIndex = 199;
            this.label2.Text = "Text outline color";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelTextOutlineColor
            // 
            this.labelTextOutlineColor.BackColor = System.Drawing.Color.Black;
            this.labelTextOutlineColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTextOutlineColor.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelTextOutlineColor.Location = new System.Drawing.Point(218, 71);
            this.labelTextOutlineColor.Name = "labelTextOutlineColor";
            this.labelTextOutlineColor.Size = new System.Drawing.Size(16, 16);
            this.labelTextOutlineColor.TabIndex = 198;
            this.labelTextOutlineColor.Click += new System.EventHandler(this.labelTextOutlineColor_Click);
            // 
            // textBoxOutlineWidth
            // 
            this.textBoxOutlineWidth.Location = new System.Drawing.Point(218, 92);
            this.textBoxOutlineWidth.Name = "textBoxOutlineWidth";
            this.textBoxOutlineWidth.Size = new System.Drawing.Size(43, 20);
            this.textBoxOutlineWidth.TabIndex = 201;
            this.textBoxOutlineWidth.Text = "1";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(122, 95);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 13);
            this.label4.TabIndex = 200;
            this.label4.Text = "Text outline width";
            // 
            // FormText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(405, 447);
            this.ControlBox = false;
            this.Controls.Add(this.textBoxOutlineWidth);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labelTextOutlineColor);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.labelTextColor);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxBuddyText);
            this.Controls.Add(this.labelTicksSample);
            this.Controls.Add(this.buttonChangeFont);
            this.Controls.Add(this.checkBoxKeepVisible);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.textBoxTranspFactor);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Name = "FormText";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add a new buddy text";
            this.Load += new System.EventHandler(this.FormText_Load);
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
