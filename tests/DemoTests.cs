/*
 * Drives the WaveformAnalyzer demo through its UI as a user would. Each test builds a Demo, which
 * shows a FormMain and closes it on disposal, then acts through the form's menu items, methods and
 * public fields and checks the status label and the analyzer control's state. Modal dialogs are
 * reached through OnDialog, whose WinForms timer polls Application.OpenForms while the dialog's
 * own modal loop runs, so the test's action runs on the UI thread inside that loop. Press nests
 * the same idea one level deeper to catch and close a message box, and Refused builds on Press for
 * the validation tests.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AudioWaveformAnalyzer;
using WaveformAnalyzer;
using Xunit;
using Analyzer = AudioWaveformAnalyzer.AudioWaveformAnalyzer;

namespace WaveformTests
{
    /// <summary>
    /// The demo program WaveformAnalyzer driven as a user drives it: its main form, its menu and its
    /// three modal dialogs (acted on from a timer while their modal loop runs).
    /// </summary>
    public class DemoTests
    {
        /// <summary>The main form, shown and loaded as Program.Main shows it.</summary>
        private sealed class Demo : IDisposable
        {
            /// <summary>
            /// ShowInTaskbar is off so the test's form adds no taskbar entry; the form is shown in
            /// the constructor, so a test's first read already sees the loaded form.
            /// </summary>
            public readonly FormMain Form = new FormMain { ShowInTaskbar = false };
            public Demo() { Form.Show(); TestHost.Pump(); }
            public string Status => Form.labelStatus.Text;
            /// <summary>
            /// Disposal closes, disposes and pumps once more, whatever state the test left the form
            /// in, including after the Exit menu.
            /// </summary>
            public void Dispose() { Form.Close(); Form.Dispose(); TestHost.Pump(); }
        }

        /// <summary>
        /// Clicks the menu item that opens a modal dialog of type T and runs the action on the dialog
        /// once it is shown; the action must close it. A failure inside closes the dialog and is
        /// rethrown here.
        /// </summary>
        private static void OnDialog<T>(ToolStripMenuItem item, Action<T> act) where T : Form
        {
            // failure carries an exception thrown by act out of the tick handler so it can be
            // rethrown on the test's own stack once the modal loop has ended; shown records
            // whether the dialog ever appeared.
            Exception failure = null;
            bool shown = false;
            // A System.Windows.Forms.Timer ticks on the UI thread through the message loop, so it
            // keeps firing while PerformClick below is blocked inside the dialog's modal loop; 30
            // ms is only the polling interval.
            var timer = new Timer { Interval = 30 };
            timer.Tick += (s, e) =>
            {
                // Only a visible instance counts: until the dialog has been shown the tick returns
                // and waits for the next one.
                T dlg = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dlg == null)
                    return;
                // The timer stops before act runs, so a slow action, or a message box the action
                // opens, cannot start a second call on the same dialog.
                timer.Stop();
                shown = true;
                // The exception is caught instead of being let out of the tick, so the dialog can
                // still be closed below and PerformClick can return.
                try { act(dlg); }
                catch (Exception ex) { failure = ex; }
                // If the action left the dialog open, for instance after a failed assertion,
                // closing it ends the modal loop; otherwise PerformClick would stay blocked.
                if (dlg.Visible)
                    dlg.Close();
            };
            timer.Start();
            // PerformClick runs the menu handler synchronously and returns only after the dialog
            // it opened has closed, so by the next line the action has run or no dialog was shown.
            item.PerformClick();
            timer.Dispose();
            // The original exception is kept as InnerException and its message repeated in the
            // outer one, so the test output shows it directly.
            if (failure != null)
                throw new Exception("in the dialog: " + failure.Message, failure);
            // If the menu item opened no dialog of type T, PerformClick returns at once, the timer
            // found nothing and this assertion fails.
            Assert.True(shown, typeof(T).Name + " was not shown");
        }

        /// <summary>Presses a button; returns the text of the message box it shows (closed here), or null.</summary>
        private static string Press(Form dlg, string button)
        {
            // text stays null when no message box appears before the button's click handler
            // returns.
            string text = null;
            var timer = new Timer { Interval = 30 };
            timer.Tick += (s, e) =>
            {
                // Message boxes are matched by the runtime type name MessageBoxForm rather than by
                // a type, and only once visible.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm");
                if (box == null)
                    return;
                timer.Stop();
                // The message is read by reflection from the box's non-public msgbox_text field
                // before the box is closed; closing it lets the click handler that showed it carry
                // on.
                text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                box.Close();
            };
            timer.Start();
            // PerformClick returns only once the handler, including any message box it shows, has
            // finished; a button that simply closes the dialog returns with no box seen.
            Get<Button>(dlg, button).PerformClick();
            timer.Dispose();
            return text;
        }

        /// <summary>Presses OK expecting a message: the dialog stays open.</summary>
        private static void Refused(Form dlg, string textBox, string value, string message)
        {
            Get<TextBox>(dlg, textBox).Text = value;
            // Assert.EndsWith also fails on a null text, so a value the dialog accepts without a
            // message fails here; only the end of the message is compared, leaving the wording
            // before it free.
            Assert.EndsWith(message, Press(dlg, "buttonOK"));
            // A refused OK must leave the dialog open; a hidden dialog would mean it closed
            // despite the message.
            Assert.True(dlg.Visible);
        }

        /// <summary>
        /// Controls.Find with true also searches nested containers; Single makes a missing or
        /// duplicated control name fail at once instead of acting on the wrong control.
        /// </summary>
        private static T Get<T>(Form dlg, string name) where T : Control => (T)dlg.Controls.Find(name, true).Single();
        private static string Text(Form dlg, string name) => Get<Control>(dlg, name).Text;
        /// <summary>
        /// Colours are read and set through the BackColor of the named swatch labels, which the
        /// reopened dialogs in the tests show the dialogs take back on OK.
        /// </summary>
        private static Color Swatch(Form dlg, string name) => Get<Label>(dlg, name).BackColor;
        private static void Swatch(Form dlg, string name, Color c) => Get<Label>(dlg, name).BackColor = c;
        private static bool Checked(Form dlg, string name) => Get<CheckBox>(dlg, name).Checked;
        private static int Index(Form dlg, string name) => Get<ComboBox>(dlg, name).SelectedIndex;
        /// <summary>
        /// The property is picked by the control's runtime type: Checked for check boxes and radio
        /// buttons, SelectedIndex for combo boxes, Text for anything else; value must therefore be
        /// a bool, an int or a string to match, or the cast throws InvalidCastException.
        /// </summary>
        private static void Set(Form dlg, string name, object value)
        {
            Control c = Get<Control>(dlg, name);
            if (c is CheckBox cb) cb.Checked = (bool)value;
            else if (c is RadioButton rb) rb.Checked = (bool)value;
            else if (c is ComboBox co) co.SelectedIndex = (int)value;
            else c.Text = (string)value;
        }

        /// <summary>
        /// Colours are compared by ToArgb because Color equality also looks at whether a colour is
        /// named: Color.Red and Color.FromArgb(255, 0, 0) differ as Color values but give the same
        /// ARGB.
        /// </summary>
        private static void AssertSameColor(Color expected, Color actual) => Assert.Equal(expected.ToArgb(), actual.ToArgb());

        // What a user does: start, open a sound, the three dialogs
        // ------------------------------------------------------------------------

        [Fact]
        public void Start_ProgramRunsWithoutError_AndMainFormInitialisesControlAndScroller()
        {
            // As a user starts it: the executable stays up with nothing of its own printed.
            string exe = Path.Combine(Path.GetDirectoryName(typeof(FormMain).Assembly.Location), "WaveformAnalyzer.exe");
            // The executable beside the test assembly is run under mono with both streams
            // redirected, so anything it writes can be checked.
            var psi = new ProcessStartInfo("mono", "\"" + exe + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (Process p = Process.Start(psi))
            {
                // Both streams are read asynchronously from the start; reading them one after the
                // other could stall if the child filled the other pipe.
                var output = p.StandardOutput.ReadToEndAsync();
                var errors = p.StandardError.ReadToEndAsync();
                // Staying up is the pass here: a process still running after 4000 ms is killed and
                // waited for, and exited stays false.
                bool exited = p.WaitForExit(4000);
                if (!exited)
                {
                    p.Kill();
                    p.WaitForExit();
                }
                Assert.False(exited, "the program ended: " + errors.Result + output.Result);
                // Mono's X11 driver now and then prints this line of its own while it sets up the keyboard.
                Assert.Equal("", (errors.Result + output.Result).Replace("Could not set X locale modifiers\n", ""));
            }

            // The same form then runs in-process so its state can be inspected.
            using (var demo = new Demo())
            {
                Assert.Equal("Ready", demo.Status);
                // A second InitWaveformAnalyzer call reporting ERR_WAN_ALREADY_INITIALIZED shows
                // the form had already initialised the control.
                Assert.Equal(enumWanErrorCodes.ERR_WAN_ALREADY_INITIALIZED, demo.Form.audioWaveformAnalyzer1.InitWaveformAnalyzer());
                Assert.NotEqual(IntPtr.Zero, demo.Form.m_hWndWaveformScroller);
                demo.Form.menuFileExit.PerformClick();
                // Either state counts as closed after the Exit menu item.
                Assert.True(demo.Form.IsDisposed || !demo.Form.Visible);
            }
        }

        [Theory]
        [InlineData("tone.wav")]
        [InlineData("tön ü.wav")]
        public void Open_AnalysesTheChosenFile_StatusEndsWithPeaksAndDuration(string fileName)
        {
            // The tone is written under the theory's file name, so the second case checks that a
            // name with a space and non-ASCII letters still opens; 500 is the duration in ms the
            // status must report.
            string path = TestHost.WriteWav(TestHost.TempPath(fileName), 8000, 1, 16, TestHost.Tone(8000, 1, 500, 440, 12000));
            using (var demo = new Demo())
            {
                // peaks starts at -1 so an event that never fires cannot pass for a count.
                int peaks = -1;
                // Every text the status label takes is recorded, so a progress message that is
                // later replaced can still be asserted.
                var statuses = new System.Collections.Generic.List<string>();
                demo.Form.labelStatus.TextChanged += (s, e) => statuses.Add(demo.Status);
                demo.Form.audioWaveformAnalyzer1.WaveAnalysisDone += (s, e) => peaks = e.nTotalPeaksDetected;

                Assert.Equal(enumWanErrorCodes.ERR_WAN_NOERROR, demo.Form.AnalyzeFile(path));
                // The final status is waited for instead of read at once; its current text becomes
                // the failure message on timeout.
                Assert.True(TestHost.WaitFor(() => demo.Status.StartsWith("Analysis done")), demo.Status);
                Assert.Equal(100, peaks);
                // The status has the form "Analysis done: N peaks, duration D ms", here N = 100
                // from the WaveAnalysisDone event and D = 500 from the written file.
                Assert.Equal("Analysis done: 100 peaks, duration 500 ms", demo.Status);
                Assert.Contains("Analysing... 100%", statuses);
            }
        }

        [Fact]
        public void Open_RefusedFile_IsReportedOnTheStatusLine()
        {
            using (var demo = new Demo())
            {
                // Nothing is written to this path, so the analysis has no file to open.
                string path = TestHost.TempPath("missing.wav");
                Assert.NotEqual(enumWanErrorCodes.ERR_WAN_NOERROR, demo.Form.AnalyzeFile(path));
                // Only the file name, not its folder, appears, followed by the name of the error
                // code.
                Assert.StartsWith("Cannot analyse missing.wav: ERR_WAN_", demo.Status);
            }
        }

        [Fact]
        public void RulersSettings_ShowsCurrentValues_OkAppliesThem_CancelDoesNot()
        {
            using (var demo = new Demo())
            {
                Analyzer analyzer = demo.Form.audioWaveformAnalyzer1;
                var before = new WANALYZER_RULERS_SETTINGS();
                Font font = null;
                // before holds the control's ruler settings as they stand, the values the dialog
                // must show on opening; font is filled by the same call and reused below.
                analyzer.SettingsRulersGet(ref before, ref font);

                OnDialog<FormRulersSettings>(demo.Form.menuSettingsRulers, dlg =>
                {
                    Assert.Equal(before.nTopRulerHeightInPix.ToString(), Text(dlg, "textBoxTopTimeHeight"));
                    Assert.Equal(before.nVertRulerWidthInPix.ToString(), Text(dlg, "textBoxAmplitudeWidth"));
                    Assert.Equal(before.bVisibleLeft, Checked(dlg, "checkBoxRulerLeft"));
                    Assert.Equal((int)before.nAmplitudeScale, Index(dlg, "comboBoxScale"));
                    AssertSameColor(before.colorTicks, Swatch(dlg, "labelTicks"));

                    // Every kind of field is changed: the three text boxes, three check boxes, the
                    // scale combo and three colour swatches.
                    Set(dlg, "textBoxTopTimeHeight", "22");
                    Set(dlg, "textBoxBottomTimeHeight", "31");
                    Set(dlg, "textBoxAmplitudeWidth", "48");
                    Set(dlg, "checkBoxRulerLeft", false);
                    Set(dlg, "checkBoxRulerTop", true);
                    Set(dlg, "checkBoxTicksBottom", false);
                    Set(dlg, "comboBoxScale", 1);
                    Swatch(dlg, "labelBackground", Color.FromArgb(10, 20, 30));
                    Swatch(dlg, "labelTicks", Color.FromArgb(200, 0, 100));
                    Swatch(dlg, "labelTexts", Color.FromArgb(1, 250, 2));
                    // OK with valid values raises no message box, so Press returns null, and the
                    // dialog closes with m_bCancel false.
                    Assert.Null(Press(dlg, "buttonOK"));
                    Assert.False(dlg.Visible);
                    Assert.False(dlg.m_bCancel);
                });

                // A second opening reads the values back from the control, so each change above
                // must have been applied on OK.
                OnDialog<FormRulersSettings>(demo.Form.menuSettingsRulers, dlg =>
                {
                    Assert.Equal("22", Text(dlg, "textBoxTopTimeHeight"));
                    Assert.Equal("31", Text(dlg, "textBoxBottomTimeHeight"));
                    Assert.Equal("48", Text(dlg, "textBoxAmplitudeWidth"));
                    Assert.False(Checked(dlg, "checkBoxRulerLeft"));
                    Assert.True(Checked(dlg, "checkBoxRulerTop"));
                    Assert.False(Checked(dlg, "checkBoxTicksBottom"));
                    Assert.Equal(1, Index(dlg, "comboBoxScale"));
                    AssertSameColor(Color.FromArgb(10, 20, 30), Swatch(dlg, "labelBackground"));
                    AssertSameColor(Color.FromArgb(200, 0, 100), Swatch(dlg, "labelTicks"));
                    AssertSameColor(Color.FromArgb(1, 250, 2), Swatch(dlg, "labelTexts"));

                    // Cancel leaves the applied values as they were.
                    Set(dlg, "textBoxTopTimeHeight", "40");
                    Press(dlg, "buttonCancel");
                    Assert.True(dlg.m_bCancel);
                });
                // After both dialogs the control still has 22 from the first OK, not the 40 typed
                // before Cancel, and scale index 1 reads back as VOLUME_SCALE_LOGARITHMIC, which
                // ties combo positions to enumVolumeScales values.
                var after = new WANALYZER_RULERS_SETTINGS();
                analyzer.SettingsRulersGet(ref after, ref font);
                Assert.Equal(22, after.nTopRulerHeightInPix);
                Assert.Equal(enumVolumeScales.VOLUME_SCALE_LOGARITHMIC, after.nAmplitudeScale);
            }
        }

        [Fact]
        public void ScrollerSettings_ShowsTheScrollersValues_OkAppliesThem()
        {
            using (var demo = new Demo())
            {
                // The scroller's settings come from the display object, looked up by the scroller
                // window handle the form holds.
                var before = new WSCROLLER_SETTINGS();
                Assert.Equal(enumWanErrorCodes.ERR_WAN_NOERROR,
                    demo.Form.audioWaveformAnalyzer1.DisplayWaveformScroller.SettingsGet(demo.Form.m_hWndWaveformScroller, ref before));

                OnDialog<FormScrollerSettings>(demo.Form.menuSettingsScroller, dlg =>
                {
                    Assert.Equal(before.nWaveLineIntensityFactor.ToString(), Text(dlg, "textBoxWaveIntensity"));
                    Assert.Equal(before.nPositionLineWidth.ToString(), Text(dlg, "textBoxPlayLineWidth"));
                    Assert.Equal((int)before.nUpdateSpeed, Index(dlg, "comboBoxUpdateSpeed"));
                    AssertSameColor(before.colorWaveBackground, Swatch(dlg, "labelWaveformBackground"));

                    Set(dlg, "textBoxWaveIntensity", "65");
                    Set(dlg, "textBoxPlayLineWidth", "3");
                    Set(dlg, "textBoxPlayLineTransp", "120");
                    // These check boxes are set to the opposite of their current value, so the
                    // change shows whatever the defaults are.
                    Set(dlg, "checkBoxAppearance3d", !before.bAppearance3d);
                    Set(dlg, "checkBoxPlaybackLine", !before.bPositionLineShow);
                    // Each combo gets its own index, 3, 5, 2, 8 and 1, so a mix-up between combos
                    // would show when they are read back together.
                    Set(dlg, "comboBoxStereoMode", 3);
                    Set(dlg, "comboBoxUpdateSpeed", 5);
                    Set(dlg, "comboBoxPlaybackLineDashStyle", 2);
                    Set(dlg, "comboBoxPlaybackLineHighCap", 8);
                    Set(dlg, "comboBoxPlaybackLineDashCap", 1);
                    Set(dlg, "checkBoxVerticalLines", true);
                    Set(dlg, "checkBoxHorizontalLines", false);
                    Set(dlg, "checkBoxWaveRanges", true);
                    Swatch(dlg, "labelBorder", Color.FromArgb(5, 6, 7));
                    Swatch(dlg, "labelWaveformLinePeaks", Color.FromArgb(250, 128, 0));
                    Assert.Null(Press(dlg, "buttonOK"));
                    Assert.False(dlg.m_bCancel);
                });

                OnDialog<FormScrollerSettings>(demo.Form.menuSettingsScroller, dlg =>
                {
                    Assert.Equal("65", Text(dlg, "textBoxWaveIntensity"));
                    Assert.Equal("3", Text(dlg, "textBoxPlayLineWidth"));
                    Assert.Equal("120", Text(dlg, "textBoxPlayLineTransp"));
                    Assert.Equal(!before.bAppearance3d, Checked(dlg, "checkBoxAppearance3d"));
                    Assert.Equal(!before.bPositionLineShow, Checked(dlg, "checkBoxPlaybackLine"));
                    // The five indices are compared as one sequence, in the order they were set.
                    Assert.Equal(new[] { 3, 5, 2, 8, 1 }, new[] { "comboBoxStereoMode", "comboBoxUpdateSpeed",
                        "comboBoxPlaybackLineDashStyle", "comboBoxPlaybackLineHighCap", "comboBoxPlaybackLineDashCap" }
                        .Select(n => Index(dlg, n)));
                    Assert.True(Checked(dlg, "checkBoxVerticalLines"));
                    Assert.False(Checked(dlg, "checkBoxHorizontalLines"));
                    Assert.True(Checked(dlg, "checkBoxWaveRanges"));
                    AssertSameColor(Color.FromArgb(5, 6, 7), Swatch(dlg, "labelBorder"));
                    AssertSameColor(Color.FromArgb(250, 128, 0), Swatch(dlg, "labelWaveformLinePeaks"));
                    Press(dlg, "buttonCancel");
                });
            }
        }

        [Fact]
        public void BuddyText_AddedOnTheNewLine_ThenReopensForModification()
        {
            using (var demo = new Demo())
            {
                // With no graphic item yet the buddy-text item is disabled; adding a vertical line
                // enables it, or the OnDialog call below would find no dialog.
                Assert.False(demo.Form.menuGraphicItemsBuddyText.Enabled);
                demo.Form.menuGraphicItemsAddVerticalLine.PerformClick();
                // m_nLastItemId holds the id of the line just added; 0 would mean no item was
                // added.
                short id = demo.Form.m_nLastItemId;
                Assert.NotEqual(0, id);
                // No sound is loaded, so the new line sits at 0 ms.
                Assert.Equal("Vertical line " + id + " added at 0 ms", demo.Status);

                OnDialog<FormText>(demo.Form.menuGraphicItemsBuddyText, dlg =>
                {
                    // The line has no buddy text yet, so the dialog opens in add mode, for the
                    // last item's id.
                    Assert.Equal("Add a new buddy text", dlg.Text);
                    Assert.Equal(id, dlg.m_nUniqueId);
                    Set(dlg, "textBoxBuddyText", "Chorus");
                    Set(dlg, "textBoxOutlineWidth", "3");
                    Set(dlg, "textBoxTranspFactor", "40");
                    Set(dlg, "checkBoxKeepVisible", false);
                    Set(dlg, "radioButtonCM", true);
                    Swatch(dlg, "labelTextColor", Color.FromArgb(255, 255, 0));
                    Swatch(dlg, "labelTextOutlineColor", Color.FromArgb(0, 0, 128));
                    Assert.Null(Press(dlg, "buttonOK"));
                    Assert.False(dlg.Visible);
                });

                // Reopening finds the text applied by OK, so the title switches to modify mode and
                // every field shows the values set above.
                OnDialog<FormText>(demo.Form.menuGraphicItemsBuddyText, dlg =>
                {
                    Assert.Equal("Modify the buddy text", dlg.Text);
                    Assert.Equal("Chorus", Text(dlg, "textBoxBuddyText"));
                    Assert.Equal("3", Text(dlg, "textBoxOutlineWidth"));
                    Assert.Equal("40", Text(dlg, "textBoxTranspFactor"));
                    Assert.False(Checked(dlg, "checkBoxKeepVisible"));
                    Assert.True(Get<RadioButton>(dlg, "radioButtonCM").Checked);
                    AssertSameColor(Color.FromArgb(255, 255, 0), Swatch(dlg, "labelTextColor"));
                    AssertSameColor(Color.FromArgb(0, 0, 128), Swatch(dlg, "labelTextOutlineColor"));
                    Press(dlg, "buttonCancel");
                });
            }
        }

        [Fact]
        public void AddVerticalLine_GoesToTheSelectionStart()
        {
            // A 1000 ms tone, so a selection from 250 to 600 ms fits inside it.
            string path = TestHost.WriteWav(TestHost.TempPath("sel.wav"), 8000, 1, 16, TestHost.Tone(8000, 1, 1000, 300, 9000));
            using (var demo = new Demo())
            {
                Analyzer analyzer = demo.Form.audioWaveformAnalyzer1;
                demo.Form.AnalyzeFile(path);
                Assert.True(TestHost.WaitFor(() => demo.Status.StartsWith("Analysis done")), demo.Status);
                // The new line must go to the selection's start, 250, not its end, 600.
                Assert.Equal(enumWanErrorCodes.ERR_WAN_NOERROR, analyzer.SetSelection(true, 250, 600));

                short id = demo.Form.AddVerticalLine();
                int begin = -1, end = -1;
                Assert.Equal(enumWanErrorCodes.ERR_WAN_NOERROR, analyzer.GraphicItemHorzPositionGet(id, ref begin, ref end));
                Assert.Equal(250, begin);
                // AddVerticalLine also records its id in m_nLastItemId, the id the buddy-text
                // dialog was seen to take.
                Assert.Equal(id, demo.Form.m_nLastItemId);
            }
        }

        // Validation branches of the dialogs: each message keeps the dialog open and applies nothing
        // ------------------------------------------------------------------------

        [Fact]
        public void RulersSettings_RefusesSmallRulers()
        {
            using (var demo = new Demo())
            {
                OnDialog<FormRulersSettings>(demo.Form.menuSettingsRulers, dlg =>
                {
                    // Each bad value is refused, then replaced with the lowest accepted value
                    // before the next field is tried, so only one field is wrong at each press: 5
                    // and the non-number x both get "higher than 15" while 15 is taken, and 34
                    // gets "higher than 35" while 35 is taken.
                    Refused(dlg, "textBoxTopTimeHeight", "5", "higher than 15");
                    Set(dlg, "textBoxTopTimeHeight", "15");
                    Refused(dlg, "textBoxBottomTimeHeight", "x", "higher than 15");
                    Set(dlg, "textBoxBottomTimeHeight", "15");
                    Refused(dlg, "textBoxAmplitudeWidth", "34", "higher than 35");
                    Set(dlg, "textBoxAmplitudeWidth", "35");
                    Assert.Null(Press(dlg, "buttonOK"));
                    Assert.False(dlg.Visible);
                });
                var settings = new WANALYZER_RULERS_SETTINGS();
                Font font = null;
                demo.Form.audioWaveformAnalyzer1.SettingsRulersGet(ref settings, ref font);
                // The boundary values 15, 15 and 35 are what the final OK applied.
                Assert.Equal(new short[] { 15, 15, 35 },
                    new[] { settings.nTopRulerHeightInPix, settings.nBottomRulerHeightInPix, settings.nVertRulerWidthInPix });
            }
        }

        [Fact]
        public void ScrollerSettings_RefusesOutOfRangeValues()
        {
            using (var demo = new Demo())
            {
                var before = new WSCROLLER_SETTINGS();
                // The values before the dialog, compared afterwards to show that the refused
                // presses and the cancel applied nothing.
                demo.Form.audioWaveformAnalyzer1.DisplayWaveformScroller.SettingsGet(demo.Form.m_hWndWaveformScroller, ref before);
                OnDialog<FormScrollerSettings>(demo.Form.menuSettingsScroller, dlg =>
                {
                    // 150 and 256 are each one past a limit, while 100 and 255 pass, as the next
                    // press reports another field's message; a play-line width of 0 is refused
                    // with "higher than 0".
                    Refused(dlg, "textBoxWaveIntensity", "150", "between 0 and 100");
                    Set(dlg, "textBoxWaveIntensity", "100");
                    Refused(dlg, "textBoxPlayLineTransp", "256", "between 0 and 255");
                    Set(dlg, "textBoxPlayLineTransp", "255");
                    Refused(dlg, "textBoxPlayLineWidth", "0", "higher than 0");
                    Press(dlg, "buttonCancel");
                });
                var after = new WSCROLLER_SETTINGS();
                demo.Form.audioWaveformAnalyzer1.DisplayWaveformScroller.SettingsGet(demo.Form.m_hWndWaveformScroller, ref after);
                Assert.Equal(before.nWaveLineIntensityFactor, after.nWaveLineIntensityFactor);
                Assert.Equal(before.nPositionLineTranspFactor, after.nPositionLineTranspFactor);
            }
        }

        [Fact]
        public void BuddyText_RefusesOutlineAndTransparencyOutOfRange()
        {
            using (var demo = new Demo())
            {
                // The line gives the buddy-text menu an item to work on.
                short id = demo.Form.AddVerticalLine();
                OnDialog<FormText>(demo.Form.menuGraphicItemsBuddyText, dlg =>
                {
                    // Outline width 0 is refused while 1 passes, then transparency 256 is refused
                    // and the dialog is cancelled.
                    Refused(dlg, "textBoxOutlineWidth", "0", "higher than 0");
                    Set(dlg, "textBoxOutlineWidth", "1");
                    Refused(dlg, "textBoxTranspFactor", "256", "between 0 and 255");
                    Press(dlg, "buttonCancel");
                });
                // The getter still fails afterwards, so neither a refused press nor the cancel
                // gave the line a text.
                string text = "";
                Font font = null;
                Assert.NotEqual(enumWanErrorCodes.ERR_WAN_NOERROR, demo.Form.audioWaveformAnalyzer1.GraphicItemBuddyTextGet(id, ref text, ref font));
            }
        }
    }
}
