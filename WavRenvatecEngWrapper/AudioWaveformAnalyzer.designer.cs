using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using AudioWaveformAnalyzer;

namespace WavRenvatecEngWrapper
{
	public partial class   AudioWaveformAnalyzer : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// AudioWaveformAnalyzer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Black;
			this.Name = "AudioWaveformAnalyzer";
			this.ResumeLayout(false);
		}
	}
}
