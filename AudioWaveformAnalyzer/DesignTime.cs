/*
 * Gives the two control types their design-time support in the property grid. DesignTime
 * subclasses ControlDesigner with no members of its own. AboutBoxEditor opens AboutBoxForm as a
 * modal dialog and hands the property value back unchanged. Ctl3dControlEditor switches on
 * AccessVisualEditor for either AudioWaveformAnalyzer or
 * WavRenvatecEngWrapper.AudioWaveformAnalyzer.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Design;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace AudioWaveformAnalyzer
{
    /// <summary>
    /// Designer of both control types.
    /// </summary>
    internal class DesignTime : ControlDesigner
    {
    }

    /// <summary>
    /// Editor of the About property: shows the about box.
    /// </summary>
    internal class AboutBoxEditor : UITypeEditor
    {
        /// <summary>
        /// Modal makes the property grid show an ellipsis button whose click calls EditValue.
        /// </summary>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            using (var frm = new AboutBoxForm())
            {
                frm.ShowDialog();
            }
            // The value passed in is returned as is, so viewing the about box never changes the
            // property.
            return value;
        }
    }

    /// <summary>
    /// Shows the control's About text (the assembly's copyright) with an OK button.
    /// </summary>
    internal class AboutBoxForm : Form
    {
        public AboutBoxForm()
        {
            var labelAbout = new Label();
            var buttonOK = new Button();

            // The label shows the LegalCopyright field of the file version resource of the
            // assembly that holds this code.
            labelAbout.Text = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).LegalCopyright;
            labelAbout.TextAlign = ContentAlignment.MiddleCenter;
            labelAbout.SetBounds(12, 12, 296, 60);

            buttonOK.Text = "OK";
            buttonOK.DialogResult = DialogResult.OK;
            // Centers the 75-pixel button in the 320-pixel client width: (320 - 75) / 2 = 122.5,
            // taken as 122.
            buttonOK.SetBounds(122, 84, 75, 23);
            buttonOK.Click += (sender, e) => Close();

            Text = "About AudioWaveformAnalyzer";
            ClientSize = new Size(320, 119);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            // Making the same button both accept and cancel lets Enter and Esc each close the
            // dialog with OK.
            AcceptButton = buttonOK;
            CancelButton = buttonOK;
            Controls.Add(labelAbout);
            Controls.Add(buttonOK);
        }
    }

    internal static class ControlEditor
    {
        /// <summary>
        /// Component editor of both control types: starts the control's visual editor.
        /// </summary>
        internal class Ctl3dControlEditor : WindowsFormsComponentEditor
        {
            /// <summary>
            /// Returns true once the visual editor has been requested on one of the two recognised
            /// control types, and false for any other component, which is left unchanged.
            /// </summary>
            public override bool EditComponent(ITypeDescriptorContext context, object component, IWin32Window owner)
            {
                if (component is AudioWaveformAnalyzer control)
                {
                    control.AccessVisualEditor = true;
                    return true;
                }
                if (component is WavRenvatecEngWrapper.AudioWaveformAnalyzer controlOld)
                {
                    controlOld.AccessVisualEditor = true;
                    return true;
                }
                return false;
            }
        }
    }
}
