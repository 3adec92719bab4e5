/*
 * Wraps a native waveform-analysis engine in a Windows Forms user control. The constructor picks a
 * 32- or 64-bit engine wrapper, and InitWaveformAnalyzer creates an engine analyzer inside the
 * control's window and keeps its ID. Most public methods pass that ID to the wrapper, convert
 * managed settings, colors and fonts to the wrapper's structures, and store the result code in
 * m_errorLast for LastError. The engine reports back through custom window messages, which WndProc
 * turns into the events declared in the designer part; where a message carries only IDs, WndProc
 * asks the engine for the details. Teardown can come from Dispose, WM_DESTROY or
 * OnHandleDestroyed, and m_bInitialized lets only the first of them destroy the analyzer and call
 * DotNetExit. In design mode the control creates a preview analyzer from its stored settings and
 * draws it through the HDC in OnPaint.
 */
using System;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Text;
using static WavRenvatecEngWrapper.AudioWaveformAnalyzer;

namespace AudioWaveformAnalyzer
{
    [ToolboxItem(true),
    ToolboxBitmap(typeof(AudioWaveformAnalyzer)),
    Editor(typeof(ControlEditor.Ctl3dControlEditor), typeof(ComponentEditor)),
    Designer(typeof(DesignTime))]
    public partial class AudioWaveformAnalyzer : 
        System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Message numbers the engine sends to this control's window. They start 101 above WM_USER
        /// (0x0400), so UM_SET_LAST_ERROR is 1125 and UM_WAVE_ANALYSIS_START is 1126. WndProc casts
        /// every incoming message number to this type, and a value that matches no member falls to
        /// its default branch.
        /// </summary>
        internal enum wanMessages :int
        {
            UM_SET_LAST_ERROR = (0x0400 + 101),
            UM_WAVE_ANALYSIS_START = (UM_SET_LAST_ERROR + 1),
            UM_WAVE_ANALYSIS_PERC = (UM_WAVE_ANALYSIS_START + 1),
            /// <summary>
            /// From here on each member is an offset from UM_WAVE_ANALYSIS_START, so STOP is 1128
            /// and SELECTION is 1129. Inserting or renumbering a member changes the number the
            /// engine must send for that notification.
            /// </summary>
            UM_WAVE_ANALYSIS_STOP = (UM_WAVE_ANALYSIS_START + 2),
            UM_WAVEANALYZER_SELECTION = (UM_WAVE_ANALYSIS_START + 3),
            UM_WAVEANALYZER_RANGE = (UM_WAVE_ANALYSIS_START + 4),
            UM_WAVEANALYZER_WIDTH = (UM_WAVE_ANALYSIS_START + 5),
            UM_WAVEANALYZER_MOUSE_ACTION = (UM_WAVE_ANALYSIS_START + 6),
            UM_WAVEANALYZER_LINE_MOVED = (UM_WAVE_ANALYSIS_START + 7),
            UM_WAVEANALYZER_PAINT_DONE = (UM_WAVE_ANALYSIS_START + 8),
            UM_WAVEANALYZER_LINE_MOVE_BEGIN = (UM_WAVE_ANALYSIS_START + 9),
            UM_WAVEANALYZER_LINE_MOVE_END = (UM_WAVE_ANALYSIS_START + 10),
            UM_WAVEANALYZER_LINE_REACHED = (UM_WAVE_ANALYSIS_START + 11),
            UM_WAVESCROLLER_MOUSE_ACTION = (UM_WAVE_ANALYSIS_START + 12),
            UM_WAVESCROLLER_MANUAL_SCROLL = (UM_WAVE_ANALYSIS_START + 13),
            UM_WAVEANALYZER_HORZLINE_REACHED = (UM_WAVE_ANALYSIS_START + 14),
            UM_WAVEANALYZER_HORZLINE_LEAVED = (UM_WAVE_ANALYSIS_START + 15),
            UM_WAVEANALYZER_WAVERANGE_REACHED = (UM_WAVE_ANALYSIS_START + 16),
            UM_WAVEANALYZER_WAVERANGE_LEAVED = (UM_WAVE_ANALYSIS_START + 17),
            UM_WAVEANALYZER_HORZLINE_MOVE_BEGIN = (UM_WAVE_ANALYSIS_START + 18),
            UM_WAVEANALYZER_HORZLINE_MOVED = (UM_WAVE_ANALYSIS_START + 19),
            UM_WAVEANALYZER_HORZLINE_MOVE_END = (UM_WAVE_ANALYSIS_START + 20),
            UM_WAVEANALYZER_GRAPHITEM_CLICK = (UM_WAVE_ANALYSIS_START + 21),
            UM_WAVEANALYZER_GRAPHITEM_DBLCLICK = (UM_WAVE_ANALYSIS_START + 22),
            /// <summary>
            /// The audio-extraction group counts its own offsets. START is 1126 + 23 = 1149, so
            /// PERC is 1150 and DONE is 1151.
            /// </summary>
            UM_AUDIO_EXTRACT_START = (UM_WAVE_ANALYSIS_START + 23),
            UM_AUDIO_EXTRACT_PERC = (UM_AUDIO_EXTRACT_START + 1),
            UM_AUDIO_EXTRACT_DONE = (UM_AUDIO_EXTRACT_START + 2)
        };

        /// <summary>
        /// Builds managed state only. No engine analyzer exists until InitWaveformAnalyzer creates
        /// one at run time, or OnHandleCreated creates a preview analyzer in design mode.
        /// </summary>
        public AudioWaveformAnalyzer()
        {
            InitializeComponent();

            // Select the engine wrapper matching the 32/64 bit mode

            if (IntPtr.Size == 8)
            {
                // IntPtr.Size is 8 in a 64-bit process, which selects the 64-bit wrapper; any
                // other size selects the 32-bit one. Every engine call in the class goes through
                // WAV, so this choice fixes the native binding for the control's whole lifetime.
                WAV = new WavRenvatecEngWrapper.Wavx64();
            }
            else
            {
                WAV = new WavRenvatecEngWrapper.Wavx86();
            }

            // -1 marks that no analyzer ID has been assigned yet. In design mode OnPaint replaces
            // it with 0 before drawing the preview.
            m_nWaveAnalyzerUniqueId = -1;
            m_bInitialized = false;
            m_errorLast = enumWanErrorCodes.ERR_WAN_NOERROR;
            // The scroller object is created here but is linked to this control only by its Init
            // call, made in OnHandleCreated at run time and again in InitWaveformAnalyzer.
            DisplayWaveformScroller = new WaveformScroller();
        }

        /// <summary>
        /// The engine analyzer is released only if InitWaveformAnalyzer succeeded and no other
        /// teardown path has run yet. WM_DESTROY and OnHandleDestroyed do the same steps, and each
        /// clears m_bInitialized, so the teardown runs at most once.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Clean up any resources being used.
            if (m_bInitialized)
            {
                // The analyzer is destroyed before DotNetExit, the same order the other teardown
                // paths use.
                WAV.WaveformAnalyzerDestroy(m_nWaveAnalyzerUniqueId);
                m_bInitialized = false;
                WAV.DotNetExit();
                // Resetting the stored code makes LastError read as no error after teardown.
                m_errorLast = enumWanErrorCodes.ERR_WAN_NOERROR;
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
       }


        /// <summary>
        /// Win32 PostMessage queues a message on the target window's thread and returns without
        /// waiting for the message to be handled.
        /// </summary>
        [DllImport("user32.Dll")]
        internal static extern IntPtr PostMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        /// <summary>
        /// Win32 IsWindow returns nonzero when the handle identifies an existing window.
        /// </summary>
        [DllImport("user32.Dll")]
        internal static extern int IsWindow(IntPtr hwnd);

        /// <summary>
        /// Win32 SleepEx suspends the calling thread for the given milliseconds. With bAlertable
        /// true it can return early to run queued APCs or I/O completion routines.
        /// </summary>
        [DllImport("kernel32.dll")]
        static extern UInt32 SleepEx(UInt32 dwMilliseconds, bool bAlertable);

        /// <summary>
        /// Used by CheckUnicodePathname. Win32 GetShortPathName writes the 8.3 short form of an
        /// existing path into the StringBuilder, up to the given length. CharSet.Auto selects the
        /// Unicode entry point on current Windows, so non-ASCII paths reach it intact.
        /// </summary>
        [DllImport("kernel32.dll", CharSet=CharSet.Auto)]
        internal static extern  int GetShortPathName([MarshalAs(UnmanagedType.LPTStr)]string path, [MarshalAs(UnmanagedType.LPTStr)]System.Text.StringBuilder shortPath, int shortPathLength);

        /// <summary>
        /// Engine wrapper chosen by the constructor for the process bitness. Every engine call in
        /// this class goes through this field.
        /// </summary>
        internal WavRenvatecEngWrapper.wavWrapper WAV;
        
        /// <summary>
        /// Win32 value of WM_DESTROY. WndProc tests for it before its switch because it is not a
        /// wanMessages member.
        /// </summary>
        private const int WM_DESTROY = 2;

        /// <summary>
        /// Set only at the end of a successful InitWaveformAnalyzer and cleared by whichever
        /// teardown path runs first. It decides whether OnMove, OnSizeChanged and OnResize resize
        /// the engine window and whether teardown calls the engine.
        /// </summary>
        private bool m_bInitialized;
        /// <summary>
        /// ID of this control's analyzer. The engine's create calls fill it by reference, and most
        /// wrapper calls take it as their first argument. Many message handlers use the analyzer ID
        /// carried in wParam instead.
        /// </summary>
        internal int  m_nWaveAnalyzerUniqueId;
        /// <summary>
        /// Public scroller object that Init links to this control; the scroller's mouse and
        /// manual-scroll messages arrive through this control's WndProc.
        /// </summary>
        public WaveformScroller DisplayWaveformScroller;
        /// <summary>
        /// Result code of the last engine call. Most public methods overwrite it, UM_SET_LAST_ERROR
        /// messages set it, teardown resets it, and LastError reads it.
        /// </summary>
        internal enumWanErrorCodes m_errorLast;

        /// <summary>
        /// Settings text kept on the managed side so it outlives the engine analyzer.
        /// InitWaveformAnalyzer and design-time OnHandleCreated load it into each newly created
        /// analyzer, and design-time OnPaint uses it to choose between the background-only drawing
        /// and the full preview.
        /// </summary>
        internal string m_strSettings = "";
        /// <summary>
        /// 1024-character scratch buffer shared by FromMsToFormattedTime and
        /// GetSupportedRawModeDesc. Each call overwrites it, so both methods build their string
        /// before returning.
        /// </summary>
        internal char[] szBuffer = new char[1024]; // working buffer


#region Window callbacks
        /// <summary>
        /// Runs on the window's thread for every message. WM_DESTROY teardown comes first, then
        /// wParam and lParam are narrowed to 32-bit ints and engine messages are mapped to events.
        /// Engine messages are consumed here and never reach base.WndProc; only messages matched by
        /// no case go there, WM_DESTROY among them, which is what keeps normal window behavior
        /// working.
        /// </summary>
        [System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
            // Catch Windows destroy

            if (m.Msg == WM_DESTROY && !DesignMode)
            {
                // In design mode this teardown is skipped, and releasing the preview analyzer is
                // left to OnHandleDestroyed.
                if (m_bInitialized)
                {
                    WAV.WaveformAnalyzerDestroy(m_nWaveAnalyzerUniqueId);
                    m_bInitialized = false;
                    WAV.DotNetExit();
                    m_errorLast = enumWanErrorCodes.ERR_WAN_NOERROR;
                }
            }
          
            // Depending on the message these carry an analyzer ID, packed item IDs, a percentage,
            // a count, a result code or a window handle. Every handler below reads them as 32-bit
            // ints.
            int wParam, lParam;

            if (IntPtr.Size == 8)
            {
                // In a 64-bit process the parameters are 64 bits wide. Shifting left and then
                // arithmetically right by 32 keeps only the low 32 bits, sign-extended, so the
                // value is within int range and the cast cannot overflow even in a checked
                // context. Example: 0x00000000FFFFFFFF becomes -1, and 0x0000000000010005 stays
                // 65541.
                wParam = (int)((long)m.WParam << 32 >> 32);
                lParam = (int)((long)m.LParam << 32 >> 32);
            }
            else
            {
                // In a 32-bit process the parameters already fit in an int, so ToInt32 reads them
                // directly.
                wParam = m.WParam.ToInt32();
                lParam = m.LParam.ToInt32();
            }

            // Any message number can be cast to the enum; numbers that match none of its members
            // reach the default branch.
            wanMessages nMsg = (wanMessages)m.Msg;
		    switch (nMsg)
		    {
                case wanMessages.UM_SET_LAST_ERROR:
                     // The engine sends its last error code in lParam. Storing it updates
                     // LastError without raising any event.
                     m_errorLast = (enumWanErrorCodes)lParam;
                     break;
                
			    case wanMessages.UM_WAVE_ANALYSIS_START:
				    EventArgs e_wavestart = new System.EventArgs();
				    // Each event is tested for subscribers before it is raised, because invoking a
				    // null delegate throws.
				    if (WaveAnalysisStart != null)
                       WaveAnalysisStart(this, e_wavestart); 
				    break;

			    case wanMessages.UM_WAVE_ANALYSIS_PERC:
				    WaveAnalysisPercEventArgs e_wavestep = new WaveAnalysisPercEventArgs();
				    // The percentage is narrowed to short; values from 0 to 100 pass through
				    // unchanged.
				    e_wavestep.nPercentage = (short)lParam;
				    if (WaveAnalysisPerc != null)
				        WaveAnalysisPerc(this, e_wavestep); 
				    break;

			    case wanMessages.UM_WAVE_ANALYSIS_STOP:
				    WaveAnalysisDoneEventArgs e_wavedone = new WaveAnalysisDoneEventArgs();
				    // For the stop message lParam holds the number of peaks detected and wParam
				    // the analyzer ID.
				    int totalPeaksDetected = lParam;
				    int audioDurationMs = 0;
                    // The sound duration is read for the wParam analyzer. The result code of this
                    // query is not checked, so audioDurationMs keeps its initial 0 unless the call
                    // writes it.
                    WAV.WaveformAnalyzerGetSoundDurationMs(wParam, ref audioDurationMs);
				    // The average duration of one peak is the sound length divided by the peak
				    // count. For example, 60000 ms over 12000 peaks gives 5 ms per peak; with no
				    // peaks it is 0.
				    float peakDurationInMs = totalPeaksDetected > 0 ? (float)audioDurationMs / totalPeaksDetected : 0;
				    e_wavedone.nTotalPeaksDetected = totalPeaksDetected;
				    e_wavedone.fPeakDurationInMs = peakDurationInMs;
				    
                    e_wavedone.nTotalPeaksDetected = totalPeaksDetected;
				    e_wavedone.fPeakDurationInMs = peakDurationInMs;

                    // The same wParam ID is narrowed to short for the max-peak query.
                    short analyzerUniqueID = (short)wParam;
                    // The maximum left and right peaks are fetched only when at least one peak was
                    // detected. Otherwise both fields keep their default 0.
                    if (totalPeaksDetected != 0)
                    {
                        WAV.GetSoundWaveformMaxPeaks(
                            analyzerUniqueID, ref e_wavedone.nMaxPeakLeft, ref e_wavedone.nMaxPeakRight);
                    }

				    if (WaveAnalysisDone != null)
				        WaveAnalysisDone(this, e_wavedone); 

				    break;
        
			    case wanMessages.UM_WAVEANALYZER_SELECTION:
				    WaveAnalyzerSelectionChangeEventArgs e_wavesel = new WaveAnalyzerSelectionChangeEventArgs();

                    // The selection, range and width cases share one pattern. They read the
                    // current values from the engine for the wParam analyzer and skip the event
                    // when the engine call returns nonzero, so subscribers only receive values the
                    // engine has reported.
                    short analyzerUniqueID1 = (short)wParam;
                    if (WAV.WaveformAnalyzerGetSelection(
                        analyzerUniqueID1, ref e_wavesel.bSelectionAvailable, ref e_wavesel.nBeginPosInMs, ref e_wavesel.nEndPosInMs) != 0)
                    {
                        // A nonzero return counts as failure. The break ends the case without
                        // raising the event and without passing the message to base.WndProc.
                        break;
                    }
				    
				    if (WaveAnalyzerSelectionChange != null)
				        WaveAnalyzerSelectionChange(this, e_wavesel); 
						  
				    break;

			    case wanMessages.UM_WAVEANALYZER_RANGE:
				    
				    WaveAnalyzerDisplayRangeChangeEventArgs e_waverange = new WaveAnalyzerDisplayRangeChangeEventArgs();

                    short analyzerUniqueID2 = (short)wParam;
                    if (WAV.WaveformAnalyzerGetDisplayRange(
                        analyzerUniqueID2, ref e_waverange.nBeginPosInMs, ref e_waverange.nEndPosInMs) != 0)
                    {
                        break;
                    }
				    
				    if (WaveAnalyzerDisplayRangeChange != null)
				        WaveAnalyzerDisplayRangeChange(this, e_waverange); 

				    break;

			    case wanMessages.UM_WAVEANALYZER_WIDTH:
				    
				    WaveAnalyzerDisplayWidthChangeEventArgs e_wavewidth = new WaveAnalyzerDisplayWidthChangeEventArgs();

                    short analyzerUniqueID3 = (short)wParam;
                    if (WAV.WaveformAnalyzerGetDisplayWidth(
                        analyzerUniqueID3, ref e_wavewidth.nWidthInMs, ref e_wavewidth.nWidthInPixels) != 0)
                    {
                        break;
                    }
				    
				    if (WaveAnalyzerDisplayWidthChange != null)
				        WaveAnalyzerDisplayWidthChange(this, e_wavewidth); 

				    break;
			  
			    case wanMessages.UM_WAVEANALYZER_MOUSE_ACTION:

                    // Handle and simplify mouse actions

                    short analyzerUniqueID4 = (short)wParam;
                    // lParam is handed back to the engine, which fills the mouse descriptor from
                    // it; this control does not decode lParam itself for mouse actions.
                    int nlParam = lParam;
                    var mouse4 = new WavRenvatecEngWrapper.MOUSE_ACTION_DESC_2();
                    if (WAV.WaveformAnalyzerMouseActionGet2(
                        analyzerUniqueID4, nlParam, mouse4) != 0)
                    {
                        break;
                    }

				    WaveAnalyzerMouseNotificationEventArgs e_wavemouse = new WaveAnalyzerMouseNotificationEventArgs();
				    // The raw action code is cast to enumMouseActions, so the engine's action
				    // values and the enum's values must match.
				    e_wavemouse.nAction = (enumMouseActions)mouse4.nAction;
				    e_wavemouse.nFlags = mouse4.nFlags;
				    e_wavemouse.xPos = mouse4.xPos;
				    e_wavemouse.yPos = mouse4.yPos;
				    e_wavemouse.nPressPosInPix = mouse4.nPressPosInPix;
 				    e_wavemouse.nPressPosInMs = mouse4.nPressPosInMs;

				    if (WaveAnalyzerMouseNotification != null)
				        WaveAnalyzerMouseNotification(this, e_wavemouse); 
				    
				    break;

			    case wanMessages.UM_WAVEANALYZER_LINE_MOVED:

				    var linemoved = new WaveAnalyzerLineMovedEventArgs();
				    // Line messages pack two 16-bit values into lParam, and the low word is the
				    // line's unique ID. Example: lParam 0x00010005 gives ID 5, and a low word of
				    // 0xFFFF becomes -1 after the cast to short.
				    linemoved.nUniqueID = (short)(lParam & 0x0000ffff);
				    // The high word says whether code moved the line. lParam is an int and the
				    // mask is a uint, so the expression is evaluated as a long and the shift gives
				    // 0 to 0xFFFF; the cast to short then turns 0x8000 and above into negative
				    // values. Example: 0x00010005 gives 1.
				    short bin_or_move = (short)((lParam & 0xffff0000) >> 16);

				    linemoved.bMovedByCode = false;
				    // Only a positive high word counts as moved by code. Zero, or a value that
				    // became negative in the short cast, leaves bMovedByCode false.
				    if (bin_or_move > 0)
					    linemoved.bMovedByCode = true;

				    // The position comes from the engine, not from the message. The query uses the
				    // analyzer ID in wParam and the decoded line ID.
				    WAV.WaveformAnalyzerVerticalLineGetPosition((short)wParam, linemoved.nUniqueID, ref linemoved.nPosInMs);

				    // The WaveAnalyzerLineMoving event takes WaveAnalyzerLineMovingEventArgs, so
				    // the values gathered in the moved-args object are copied field by field into
				    // a new object of that type.
				    var linemoving = new WaveAnalyzerLineMovingEventArgs();
				    linemoving.nUniqueID = linemoved.nUniqueID;
				    linemoving.bMovedByCode = linemoved.bMovedByCode;
				    linemoving.nPosInMs = linemoved.nPosInMs;

				    if (WaveAnalyzerLineMoving != null)
					    WaveAnalyzerLineMoving(this, linemoving);

				    break;
				
			    case wanMessages.UM_WAVEANALYZER_LINE_MOVE_BEGIN:
				    
				    var lmb = new WaveAnalyzerLineEventArgs();
				    // Begin, end and reached messages use only the low word, the line ID; the high
				    // word is not read in these cases.
				    lmb.nUniqueID = (short)(lParam & 0x0000ffff);
				    WAV.WaveformAnalyzerVerticalLineGetPosition((short)wParam, lmb.nUniqueID, ref lmb.nPosInMs);
				    
				    if (WaveAnalyzerLineMoveBegin != null)
					    WaveAnalyzerLineMoveBegin(this, lmb); 

				    break;

			    case wanMessages.UM_WAVEANALYZER_LINE_MOVE_END:
				    
				    var lme = new WaveAnalyzerLineEventArgs();
				    lme.nUniqueID = (short)(lParam & 0x0000ffff);
				    WAV.WaveformAnalyzerVerticalLineGetPosition((short)wParam, lme.nUniqueID, ref lme.nPosInMs);

				    if (WaveAnalyzerLineMoveEnd != null)
					    WaveAnalyzerLineMoveEnd(this, lme); 
					    
				    break;
							
			    case wanMessages.UM_WAVEANALYZER_LINE_REACHED:
				    
				    var lr = new WaveAnalyzerLineEventArgs();
				    lr.nUniqueID = (short)(lParam & 0x0000ffff);
				    WAV.WaveformAnalyzerVerticalLineGetPosition((short)wParam, lr.nUniqueID, ref lr.nPosInMs);

				    if (WaveAnalyzerLineReached != null)
					    WaveAnalyzerLineReached(this, lr); 
					    
				    break;

			    case wanMessages.UM_WAVEANALYZER_PAINT_DONE:

				    var pd = new WaveAnalyzerPaintDoneEventArgs();
				    // lParam is turned into a window handle. In a 64-bit process it holds only the
				    // low 32 bits kept by the narrowing above.
				    pd.hWnd = (IntPtr)lParam;

				    if (WaveAnalyzerPaintDone != null)
					    WaveAnalyzerPaintDone(this, pd); 

				    break;

			    case wanMessages.UM_WAVEANALYZER_HORZLINE_MOVED:

				    var hlmoved = new WaveAnalyzerHorzLineMovingEventArgs();
				    // Horizontal-line messages pack lParam the same way as vertical-line ones: the
				    // ID in the low word and the moved-by-code flag in the high word.
				    hlmoved.nUniqueID = (short)(lParam & 0x0000ffff);
				    short bin_or_move_3 = (short)((lParam & 0xffff0000) >> 16);

				    hlmoved.bMovedByCode = false;
				    if (bin_or_move_3 > 0)
					    hlmoved.bMovedByCode = true;
				
                    // A horizontal line spans a time range, so both its start and end positions
                    // are read. A second query then reads its vertical position in percent.
                    WAV.WaveformAnalyzerGraphicItemPositionGet((short)wParam, 
                        hlmoved.nUniqueID, ref hlmoved.nStartPosInMs, ref hlmoved.nEndPosInMs);

                    WAV.WaveformAnalyzerGraphicItemVertPositionGet((short)wParam,
                        hlmoved.nUniqueID, ref hlmoved.nVertPosInPerc);

                    // Horizontal-line move notifications raise the Moving event with
                    // WaveAnalyzerHorzLineMovingEventArgs, the only horizontal-line args type that
                    // carries bMovedByCode.
                    if (WaveAnalyzerHorzLineMoving != null)
					    WaveAnalyzerHorzLineMoving(this, hlmoved); 
					    
				    break;

			    case wanMessages.UM_WAVEANALYZER_HORZLINE_MOVE_BEGIN:
				    
				    var hlmb = new WaveAnalyzerHorzLineEventArgs();
				    hlmb.nUniqueID = (short)(lParam & 0x0000ffff);
                    // Begin, end, reached and leaved cases read the same start, end and vertical
                    // position as the move case, and they ignore the high word of lParam.
                    WAV.WaveformAnalyzerGraphicItemPositionGet((short)wParam,
                        hlmb.nUniqueID, ref hlmb.nStartPosInMs, ref hlmb.nEndPosInMs);
                    WAV.WaveformAnalyzerGraphicItemVertPositionGet((short)wParam,
                        hlmb.nUniqueID, ref hlmb.nVertPosInPerc);

                    if (WaveAnalyzerHorzLineMoveBegin != null)
					    WaveAnalyzerHorzLineMoveBegin(this, hlmb); 

				    break;

			    case wanMessages.UM_WAVEANALYZER_HORZLINE_MOVE_END:
				    
				    var hlme = new WaveAnalyzerHorzLineEventArgs();
				    hlme.nUniqueID = (short)(lParam & 0x0000ffff);
                    WAV.WaveformAnalyzerGraphicItemPositionGet((short)wParam,
                        hlme.nUniqueID, ref hlme.nStartPosInMs, ref hlme.nEndPosInMs);
                    WAV.WaveformAnalyzerGraphicItemVertPositionGet((short)wParam,
                        hlme.nUniqueID, ref hlme.nVertPosInPerc);

                    if (WaveAnalyzerHorzLineMoveEnd != null)
					    WaveAnalyzerHorzLineMoveEnd(this, hlme); 
					    
				    break;
							
			    case wanMessages.UM_WAVEANALYZER_HORZLINE_REACHED:
				    
				    var hlr = new WaveAnalyzerHorzLineEventArgs();
				    hlr.nUniqueID = (short)(lParam & 0x0000ffff);
                    WAV.WaveformAnalyzerGraphicItemPositionGet((short)wParam, hlr.nUniqueID, 
                        ref hlr.nStartPosInMs, ref hlr.nEndPosInMs);
                    WAV.WaveformAnalyzerGraphicItemVertPositionGet((short)wParam,
                        hlr.nUniqueID, ref hlr.nVertPosInPerc);

                    if (WaveAnalyzerHorzLineReached != null)
					    WaveAnalyzerHorzLineReached(this, hlr); 
					    
				    break;

			    case wanMessages.UM_WAVEANALYZER_HORZLINE_LEAVED:

				    var hll = new WaveAnalyzerHorzLineEventArgs();
				    hll.nUniqueID = (short)(lParam & 0x0000ffff);
                    WAV.WaveformAnalyzerGraphicItemPositionGet((short)wParam, hll.nUniqueID,
                        ref hll.nStartPosInMs, ref hll.nEndPosInMs);
                    WAV.WaveformAnalyzerGraphicItemVertPositionGet((short)wParam,
                        hll.nUniqueID, ref hll.nVertPosInPerc);

                    if (WaveAnalyzerHorzLineLeaved != null)
					    WaveAnalyzerHorzLineLeaved(this, hll); 
					    
				    break;

			    case wanMessages.UM_WAVEANALYZER_WAVERANGE_REACHED:

				    // Wave-range notifications carry only the item ID and its start and end times;
				    // no vertical position is read for them.
				    var rr = new WaveAnalyzerWaveRangeEventArgs();
				    rr.nUniqueID = (short)(lParam & 0x0000ffff);
                    WAV.WaveformAnalyzerGraphicItemPositionGet((short)wParam, rr.nUniqueID,
                        ref rr.nStartPosInMs, ref rr.nEndPosInMs);

				    if (WaveAnalyzerWaveRangeReached != null)
					    WaveAnalyzerWaveRangeReached(this, rr); 
					    
				    break;

			    case wanMessages.UM_WAVEANALYZER_WAVERANGE_LEAVED:

                    var rl = new WaveAnalyzerWaveRangeEventArgs();
				    rl.nUniqueID = (short)(lParam & 0x0000ffff);
                    WAV.WaveformAnalyzerGraphicItemPositionGet((short)wParam, rl.nUniqueID,
                        ref rl.nStartPosInMs, ref rl.nEndPosInMs);

                    if (WaveAnalyzerWaveRangeLeaved != null)
					    WaveAnalyzerWaveRangeLeaved(this, rl); 
					    
				    break;
				
            case wanMessages.UM_WAVEANALYZER_GRAPHITEM_CLICK:

                    // Handle and simplify graphic item push actions

                    var mouse5 = new WavRenvatecEngWrapper.MOUSE_ACTION_DESC_3();
                    // For item clicks the engine decodes lParam into a descriptor that includes
                    // the unique ID of the clicked graphic item.
                    short analyzerId5 = (short)wParam;
                    int nlParam1 = lParam;
                    if (WAV.WaveformAnalyzerMouseActionGet3(
                        analyzerId5, nlParam1, mouse5) != 0)
                    {
                        break;
                    }

				    var e_graphclick = new WaveAnalyzerGraphItemClickEventArgs();
				    // In the click descriptor the action code stands for the mouse button, so it
				    // is cast to enumMouseButtons rather than enumMouseActions.
				    e_graphclick.nButton = (enumMouseButtons)mouse5.nAction;

                    e_graphclick.nUniqueID = mouse5.nUniqueIdGraphItem;
				    e_graphclick.nFlags = mouse5.nFlags;
				    e_graphclick.xPos = mouse5.xPos;
				    e_graphclick.yPos = mouse5.yPos;

                    short gType = 0;
                    // The item type is looked up by ID after the click, for the wParam analyzer.
                    // The result of this lookup is not checked, so gType stays 0 if the call does
                    // not write it.
                    WAV.WaveformAnalyzerGraphicItemGetType(
                        (short)wParam, e_graphclick.nUniqueID, ref gType);
                    e_graphclick.nGraphicItemType = (enumGraphicItemType)gType;
						    
				    if (WaveAnalyzerGraphicItemClick != null)
					    WaveAnalyzerGraphicItemClick(this, e_graphclick); 
						  
				    break;

            case wanMessages.UM_WAVEANALYZER_GRAPHITEM_DBLCLICK:

                    // Handle and simplify graphic item push actions

                    var mouse6 = new WavRenvatecEngWrapper.MOUSE_ACTION_DESC_3();
                    // Double-click decoding is the same as the single-click case above; only the
                    // event that is raised differs.
                    short analyzerId6 = (short)wParam;
                    int nlParam2 = lParam;
                    if (WAV.WaveformAnalyzerMouseActionGet3(
                        analyzerId6, nlParam2, mouse6) != 0)
                    {
                        break;
                    }

                    var e_graphdblclick = new WaveAnalyzerGraphItemClickEventArgs();
                    e_graphdblclick.nButton = (enumMouseButtons)mouse6.nAction;

                    e_graphdblclick.nUniqueID = mouse6.nUniqueIdGraphItem;
                    e_graphdblclick.nFlags = mouse6.nFlags;
                    e_graphdblclick.xPos = mouse6.xPos;
                    e_graphdblclick.yPos = mouse6.yPos;

				    short gType2 = 0;
                    WAV.WaveformAnalyzerGraphicItemGetType(
                        (short)wParam, e_graphdblclick.nUniqueID, ref gType2);
				    e_graphdblclick.nGraphicItemType = (enumGraphicItemType)gType2;

                    if (WaveAnalyzerGraphicItemDblClick != null)
					    WaveAnalyzerGraphicItemDblClick(this, e_graphdblclick); 
						  
				    break;

            case wanMessages.UM_AUDIO_EXTRACT_START:
				    EventArgs e_audext_start = new System.EventArgs();
				    if (AudioExtractFromMediaFileStart != null)
					    AudioExtractFromMediaFileStart(this, e_audext_start); 
				    break;

			    case wanMessages.UM_AUDIO_EXTRACT_PERC:
				    AudioExtractFromMediaFilePercEventArgs e_audext_step = new AudioExtractFromMediaFilePercEventArgs();
				    // Extraction progress is narrowed to short in the same way as the analysis
				    // percentage.
				    e_audext_step.nPercentage = (short)lParam;
				    if (AudioExtractFromMediaFilePerc != null)
					    AudioExtractFromMediaFilePerc(this, e_audext_step); 
				    break;

			    case wanMessages.UM_AUDIO_EXTRACT_DONE:
				    AudioExtractFromMediaFileDoneEventArgs e_audext_done = new AudioExtractFromMediaFileDoneEventArgs();
				    // The extraction result in lParam is narrowed to short before the cast to the
				    // error enum, so only its low 16 bits count.
				    short nresult = (short)lParam;
				    e_audext_done.nResult = (enumWanErrorCodes)nresult;

				    if (AudioExtractFromMediaFileDone != null)
					    AudioExtractFromMediaFileDone(this, e_audext_done); 

				    break;

            case wanMessages.UM_WAVESCROLLER_MOUSE_ACTION:

                    // catch mouse action from the waveform scroller
                    var mouse = new WavRenvatecEngWrapper.MOUSE_ACTION_DESC_2();
                    IntPtr hWndWaveformScroller = IntPtr.Zero;
                    int nlParam3 = lParam;
                    // The engine decodes scroller mouse messages from lParam alone and also
                    // returns the scroller's window handle; no analyzer ID is involved in this
                    // case.
                    int returnValue = WAV.WaveformScrollerMouseActionGet(
                        nlParam3, mouse, ref hWndWaveformScroller);
                    if (returnValue != 0)
                    {
                        // A nonzero return skips the event, the same rule the analyzer's mouse
                        // case follows.
                        break;
                    }

                    var e_scrollerMouse = new WaveScrollerMouseNotificationEventArgs();
                    e_scrollerMouse.hWndWaveformScroller = hWndWaveformScroller;
                    e_scrollerMouse.nAction = (enumMouseActions)mouse.nAction;
                    e_scrollerMouse.nFlags = mouse.nFlags;
                    e_scrollerMouse.xPos = mouse.xPos;
                    e_scrollerMouse.yPos = mouse.yPos;
                    e_scrollerMouse.nPressPosInPix = mouse.nPressPosInPix;
                    e_scrollerMouse.nPressPosInMs = mouse.nPressPosInMs;

                    if (WaveScrollerMouseNotification != null)
                        WaveScrollerMouseNotification(this, e_scrollerMouse);

                    break;

            case wanMessages.UM_WAVESCROLLER_MANUAL_SCROLL:
                    var e_ms = new WaveScrollerMabualScrollEventArgs();
                    // For manual scrolls lParam is the scroller's window handle. The new position
                    // is read as the current playback position of this control's own analyzer,
                    // m_nWaveAnalyzerUniqueId, and not from wParam.
                    IntPtr hWndWaveformScroller2 = (IntPtr)lParam;
                    e_ms.hWndWaveformScroller = hWndWaveformScroller2;
                    WAV.WaveformAnalyzerCurrentPlaybackPosGet(m_nWaveAnalyzerUniqueId, ref e_ms.nNewPosInMs);
                    if (WaveScrollerManualScroll != null)
                        WaveScrollerManualScroll(this, e_ms);
                    break;

                default:
				    // Only messages matched by no case above reach base.WndProc, including
				    // WM_DESTROY after the teardown at the top.
				    base.WndProc(ref m);
				    break;
		    }
		}

        /// <summary>
        /// Paints only in design mode. At run time this override draws nothing and does not call
        /// base.OnPaint, so the control's Paint event is not raised.
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            if (DesignMode == true)
            {
                // NOTE: This part of the code is needed to draw the comp when the form is DesignTime

                // Draws the waveform analyzer in desing time (this is the only way to draw a w/a in the windows forms editor)

                if (m_nWaveAnalyzerUniqueId == -1) m_nWaveAnalyzerUniqueId = 0;

                // The rectangle is filled before GetHdc is called, because a GDI+ Graphics cannot
                // be drawn on while its HDC is held.
                using (var brush = new SolidBrush(Color.Black))
                    e.Graphics.FillRectangle(brush, 0, 0, Size.Width, Size.Height);

                // With no stored settings only the control background is drawn; otherwise the
                // engine draws the full preview using the settings loaded into the preview
                // analyzer.
                if (m_strSettings.Equals(""))
                {
                    // GetHdc is called once, in whichever branch runs, and the handle is passed to
                    // the engine as an int.
                    WAV.DrawDesignTimeCtrlBackground(m_nWaveAnalyzerUniqueId, (int)e.Graphics.GetHdc(), Size.Width, Size.Height);
                }
                else
                {
                    WAV.DrawDesignTime(m_nWaveAnalyzerUniqueId, (int)e.Graphics.GetHdc(), Size.Width, Size.Height);
                }

                // Each GetHdc must be matched by ReleaseHdc before the Graphics object is used
                // again or disposed.
                e.Graphics.ReleaseHdc();
            }
        }

        /// <summary>
        /// Runs each time the window handle is created. At run time it calls DotNetInit and links
        /// the scroller, and the analyzer waits for InitWaveformAnalyzer. In design mode a preview
        /// analyzer is created at once.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
		{
			// The base call comes first, so HandleCreated subscribers run before the engine setup
			// below.
			base.OnHandleCreated (e);

            // Initialize waveform analyzer engine

            WAV.GetInitInfo(0, "awavannet");

            const string strLicenseKeys = "rum.st;Trum.st;";

            // The run-time and design-time paths exclude each other: DotNetInit is called only at
            // run time, and a preview analyzer is created only in design mode.
            if (DesignMode == false)
            {
                // Notify selected usage/licensing configuration
                WAV.DotNetInit(strLicenseKeys);
                // Links the scroller at run time; InitWaveformAnalyzer calls Init again when it
                // creates the analyzer.
                DisplayWaveformScroller.Init(this);
            }
            else
            {
                // The preview analyzer is created with window handle 0 rather than this.Handle, at
                // the control's size, with the parent's background color packed by ColorToInt. It
                // reads Parent, so the control must already be on a parent here.
                WAV.WaveformAnalyzerCreateDotNet(0, 0, 0, Size.Width, Size.Height, ColorToInt(Parent.BackColor), ref m_nWaveAnalyzerUniqueId);
                if (!m_strSettings.Equals(""))
                {
                    // Stored settings are applied again so the preview matches the Settings
                    // property each time the handle is re-created.
                    WAV.WaveformAnalyzerLoadSettingsFromString(m_nWaveAnalyzerUniqueId, m_strSettings);
                }
            }
        }

        /// <summary>
        /// At run time m_bInitialized is cleared first, then the analyzer is destroyed and
        /// DotNetExit is called. In design mode, where OnHandleCreated never called DotNetInit,
        /// only the preview analyzer is destroyed and DotNetExit is not called.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (m_bInitialized)
            {
                m_bInitialized = false;
                WAV.WaveformAnalyzerDestroy(m_nWaveAnalyzerUniqueId);
                WAV.DotNetExit();
                m_errorLast = enumWanErrorCodes.ERR_WAN_NOERROR;
            }
            else
            {
                if (DesignMode == true)
                {
                    WAV.WaveformAnalyzerDestroy(m_nWaveAnalyzerUniqueId);
                    m_errorLast = enumWanErrorCodes.ERR_WAN_NOERROR;
                }
            }
        }

        /// <summary>
        /// At run time, once initialized, the engine window is fitted to the control's whole client
        /// area at (0, 0). In design mode the preview is refreshed and repainted. An uninitialized
        /// control at run time does nothing here.
        /// </summary>
        protected override void OnMove(EventArgs e)
        {
            base.OnMove(e);

            if (m_bInitialized && DesignMode == false)
                WAV.WaveformAnalyzerMove(m_nWaveAnalyzerUniqueId, 0, 0, Size.Width, Size.Height);
            else
            {
                if (DesignMode == true)
                {
                    // RefreshDisplay also overwrites m_errorLast. Refresh then invalidates and
                    // repaints at once, which runs OnPaint.
                    RefreshDisplay();
                    Refresh();
                }
            }
        }

        /// <summary>
        /// Same logic as OnMove, so a size change fits the engine window to the new size at run
        /// time and refreshes the preview in design mode.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            if (m_bInitialized && DesignMode == false)
                WAV.WaveformAnalyzerMove(m_nWaveAnalyzerUniqueId, 0, 0, Size.Width, Size.Height);
            else
            {
                if (DesignMode == true)
                {
                    RefreshDisplay();
                    Refresh();
                }
            }
        }


        /// <summary>
        /// Repeats only the run-time fit; in design mode the preview is refreshed by OnSizeChanged,
        /// not here.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            if (m_bInitialized && DesignMode == false)
                WAV.WaveformAnalyzerMove(m_nWaveAnalyzerUniqueId, 0, 0, Size.Width, Size.Height);
        }        
#endregion

        // Miscellanea
        internal int ColorToInt(Color color)
        {
            // ColorToInt packs a Color into the 0x00BBGGRR layout the engine takes and drops
            // alpha. Color.Empty maps to -1, which no packed color can equal because bits above 23
            // stay clear. Example: R=0x12, G=0x34, B=0x56 gives 0x563412, and black gives 0,
            // distinct from -1.
            if (color.IsEmpty == true)
                return -1;

            return color.R | (color.G << 8) | (color.B << 16);
        }

        internal void IntToColor(int color32, ref Color color)
        {
            // IntToColor reverses ColorToInt. -1 gives Color.Empty, and any other value is
            // unpacked byte by byte with alpha set to 255. Example: 0x563412 gives R=0x12, G=0x34,
            // B=0x56. A round trip keeps the RGB but not the original alpha or the named-color
            // identity.
            if (color32 == -1)
            {
                color = Color.Empty;
                return;
            }

            color = Color.FromArgb(255, ((color32 & 0x000000ff)), ((color32 & 0x0000ff00) >> 8), ((color32 & 0x00ff0000) >> 16));
        }

        internal bool GetRGB(int colorRGB, out int red, out int green, out int blue)
        {
            // GetRGB zeroes the outputs first, so callers get defined values even when -1 makes it
            // return false.
            red = 0;
            green = 0;
            blue = 0;

            if (colorRGB == -1)
                return false;

            // Same byte layout as IntToColor: red in the low byte, green in the next byte and blue
            // in the third.
            red = colorRGB & 0x000000ff;
            green = (colorRGB & 0x0000ff00) >> 8;
            blue = (colorRGB & 0x00ff0000) >> 16;

            return true;
        }

        // A pathname that can't be converted to ANSI with no data loss is
        // replaced by its short pathname before it is handed to the Wav engine.
        // For the SaveXXX() methods the file must be created first, so that
        // a short pathname exists.
        internal string CheckUnicodePathname(string strPathname, bool bForSave)
        {
            // The ASCII encoder replaces every character above 127 with '?', so the round trip
            // equals the input only when every character is 7-bit. Example: "C:\Music\café.wav"
            // comes back as "C:\Music\caf?.wav", the comparison fails, and the short path is used.
            if (Encoding.ASCII.GetString(Encoding.ASCII.GetBytes(strPathname)).Equals(strPathname))
            {
                // nothing to do, this is a true ANSI string, with no loss in data
                return strPathname;
            }

            if (bForSave == true)
            {
                // File.Create makes an empty file, or truncates an existing one to zero length, so
                // that GetShortPathName has a file to resolve. The stream is closed at once so the
                // file is not held open when the engine writes to it.
                System.IO.FileStream f = System.IO.File.Create(strPathname);
                f.Close();
            }

            // get short pathname instead
            System.Text.StringBuilder shortPath = new System.Text.StringBuilder(255);
            // The return value of GetShortPathName is not checked; whatever text the builder holds
            // is returned, and its capacity of 255 is the length limit passed in.
            GetShortPathName(strPathname, shortPath, shortPath.Capacity);
            return shortPath.ToString();
        }

        /// <summary>
        /// Opens the engine's visual editor at the control's size. The engine writes the edited
        /// settings text into pBuffer, and StartEditor returns false when the engine's result is 0
        /// and true for any other value.
        /// </summary>
        internal bool StartEditor(int nAnalyzerUniqueId, char[] pBuffer, int lenBuffer)
        {
            int result = 0;

            result = WAV.StartEditor(nAnalyzerUniqueId, pBuffer, 20000,
                            Size.Width,
                            Size.Height,
                            false);		// unicode

            if (result == 0)
                return false;

            return true;
        }

        /// <summary>
        /// The template path is converted first, without creating a file; the engine loads the
        /// template and writes its text into pBuffer.
        /// </summary>
        internal void LoadTemplate(int nAnalyzerUniqueId, string strPathname, char[] pBuffer, int lenBuffer)
        {
            strPathname = CheckUnicodePathname(strPathname, false);

            WAV.LoadTemplate(nAnalyzerUniqueId, strPathname, pBuffer, 20000);
        }

        /// <summary>
        /// bForSave is true, so when a short path is needed the target file is created before the
        /// engine saves to it.
        /// </summary>
        internal void SaveTemplate(int nAnalyzerUniqueId, string strPathname)
        {
            strPathname = CheckUnicodePathname(strPathname, true);

            WAV.SaveTemplate(nAnalyzerUniqueId, strPathname);
        }

        /// <summary>
        /// Loads the text into the engine only. m_strSettings is not updated, unlike assigning
        /// Settings, so a later InitWaveformAnalyzer loads the older stored text.
        /// </summary>
        internal void ApplyEditorChanges(string strSettings)
        {
            SettingsLoadFromString(strSettings);
        }

        #region Component designer specials
        /// <summary>
        /// Read-only. It returns the LegalCopyright entry from the file version resource of the
        /// assembly that contains this control.
        /// </summary>
        [Category("Behaviour"),
		Description("Information about the component"), 
        Editor(typeof(AboutBoxEditor), typeof(System.Drawing.Design.UITypeEditor)), EditorBrowsable(EditorBrowsableState.Never)]

		public string About
		{
			get
			{
                return FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).LegalCopyright;
            }
		}

        /// <summary>
        /// Hidden from the property grid. It returns the code stored by the most recent wrapped
        /// call or UM_SET_LAST_ERROR message.
        /// </summary>
        [Browsable(false)]
        public enumWanErrorCodes LastError
        {
            get
            {
                return m_errorLast;
            }
        }

        /// <summary>
        /// The getter always returns false, so the property grid shows it as an off switch. Setting
        /// true opens the editor; setting false does nothing.
        /// </summary>
        [Category("Behavior"),
	    Description("Start the waveform analyzer visual editor")]
	    public bool AccessVisualEditor
	    {
		    get
		    {
			    return false;
		    }

		    set
		    {
			    if (value == true)
			    {
				    // The visual editor waits for the user to hit Ok or Cancel.
				    // Ok keeps the user modifications in the buffer and Cancel discards
				    // them.

				    char[] szSettings = new char[20000];
                    var com = this;

                    // A 20000-character buffer receives the edited settings. A false result from
                    // StartEditor leads to the else branch.
                    if (com.StartEditor(
                        com.m_nWaveAnalyzerUniqueId, szSettings, 20000))
                    {
					    // Get user modifications
                        var szModifications = new string(szSettings).Split('\0')[0];
                        // Splitting at the first '\0' drops the zero-filled tail of the freshly
                        // allocated array, and Trim then removes surrounding whitespace.
                        szModifications = szModifications.Trim();

					    // Reconstruct waveform analyzer with new settings, and start the display over
					    // with new look and feel. 
                        com.Settings = szModifications;
                        // Assigning Settings both stores the text and loads it into the engine.
                        // Invalidate then queues a repaint, so the design surface shows the new
                        // look.
                        com.Invalidate();
                    }
                    else
                    {
                        // the user has just closed the editor window without confirming
                        // his options, do not accept

                        AccessVisualEditor = false;
                    }
			    }
		    }

	    }

        /// <summary>
        /// The setter stores the text and loads it into the current analyzer at once. The getter
        /// returns the stored text, not a fresh read from the engine, so changes made through the
        /// Settings*Set methods do not show up here.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false)]
		public string Settings
		{
			get
			{
				return m_strSettings;
			}

			set
			{
				m_strSettings = value;
                // The engine's result for this load is not written to m_errorLast.
                WAV.WaveformAnalyzerLoadSettingsFromString(m_nWaveAnalyzerUniqueId, m_strSettings);
            }
		}
		#endregion

		/// <summary>
		/// Shows the about form modally; the call blocks until the form is closed.
		/// </summary>
		public void AboutBox()
		{
            var frm = new AboutBoxForm();
			frm.ShowDialog();
		}

		/// <summary>
		/// Needs a parent control, since it reads Parent.BackColor. Reading this.Handle creates the
		/// window if it does not exist yet, which also runs OnHandleCreated. A second call returns
		/// ERR_WAN_ALREADY_INITIALIZED without creating another analyzer.
		/// </summary>
		public enumWanErrorCodes InitWaveformAnalyzer()
		{
            m_errorLast = enumWanErrorCodes.ERR_WAN_NOERROR;

            if (this.m_bInitialized == true)
            {
                m_errorLast = enumWanErrorCodes.ERR_WAN_ALREADY_INITIALIZED;
                return m_errorLast;
            }

            // Creates the analyzer inside this control's window over its whole client area; the
            // engine writes the new ID into m_nWaveAnalyzerUniqueId.
            short result = WAV.WaveformAnalyzerCreateDotNet((int)this.Handle,
                                                     0, 0, Size.Width, Size.Height, // destination area
                                                     ColorToInt(Parent.BackColor), ref m_nWaveAnalyzerUniqueId);


			// Negative results are error codes and are returned unchanged. m_bInitialized stays
			// false, so the call can be tried again. Zero and positive results count as success.
			if (result < 0) 
			{
                m_errorLast = (enumWanErrorCodes) result;
                return m_errorLast;
			}	

            // Links the scroller to this control once the analyzer exists.
            DisplayWaveformScroller.Init(this);

			// Settings assigned before initialization, for example by the designer, are applied
			// now.
			if (!m_strSettings.Equals(""))
			{
                WAV.WaveformAnalyzerLoadSettingsFromString(m_nWaveAnalyzerUniqueId, m_strSettings);
			}

            // The flag is set last, after creation and the settings load, so teardown and resizing
            // act only on an analyzer that was created.
            this.m_bInitialized = true;

            return enumWanErrorCodes.ERR_WAN_NOERROR;
        }

		/// <summary>
		/// The path goes through CheckUnicodePathname without creating a file. The engine's result
		/// code becomes both LastError and the return value, the pattern most of the methods below
		/// follow.
		/// </summary>
		public enumWanErrorCodes AnalyzeSoundFromFile(string strPathname)
		{
            strPathname = CheckUnicodePathname(strPathname, false);

            m_errorLast = (enumWanErrorCodes)WAV.AnalyzeSoundFromFile(m_nWaveAnalyzerUniqueId, strPathname);

            return m_errorLast;
		}

		/// <summary>
		/// The caller describes the sample data: encoding, byte order, frequency and channel count.
		/// The encoding enum is narrowed to short for the engine.
		/// </summary>
		public enumWanErrorCodes AnalyzeSoundFromFileRaw(string strPathname, enumRAWEncodeModes nEncodeMode,
                            bool bIsBigEndian, int nFrequency, int nChannels)
		{
            strPathname = CheckUnicodePathname(strPathname, false);

            m_errorLast = (enumWanErrorCodes)WAV.AnalyzeSoundFromFileRaw(m_nWaveAnalyzerUniqueId,
				strPathname, (short)nEncodeMode, bIsBigEndian, nFrequency, nChannels);

            return m_errorLast;
		}

		/// <summary>
		/// Start, PushData and Stop forward to the engine for this control's analyzer. The data
		/// format is given only in this call.
		/// </summary>
		public enumWanErrorCodes ExternalSoundAnalysisStart(enumRAWEncodeModes nEncodeMode,
                            bool bIsBigEndian, int nFrequency, int nChannels)
		{
            m_errorLast = (enumWanErrorCodes)WAV.ExternalSoundAnalysisStart(m_nWaveAnalyzerUniqueId,
				(short)nEncodeMode, bIsBigEndian, nFrequency, nChannels);

            return m_errorLast;
		}

        /// <summary>
        /// The byte array and the length are passed to the engine exactly as given.
        /// </summary>
        public enumWanErrorCodes ExternalSoundAnalysisPushData(byte[] pBuffer, int nBufferLength)
		{
			m_errorLast = (enumWanErrorCodes)WAV.ExternalSoundAnalysisPushData(m_nWaveAnalyzerUniqueId,
				pBuffer, nBufferLength);

			return m_errorLast;
		}

		/// <summary>
		/// bSuccess is passed to the engine together with the stop request.
		/// </summary>
		public enumWanErrorCodes ExternalSoundAnalysisStop(bool bSuccess)
		{
            m_errorLast = (enumWanErrorCodes)WAV.ExternalSoundAnalysisStop(m_nWaveAnalyzerUniqueId, bSuccess);

            return m_errorLast;
		}

		/// <summary>
		/// Forwards to the engine's cancel call for this analyzer.
		/// </summary>
		public enumWanErrorCodes AnalyzeAbort()
		{
			m_errorLast = (enumWanErrorCodes)WAV.CancelAnalyseSoundWaveform(m_nWaveAnalyzerUniqueId);

			return m_errorLast;
		}

		/// <summary>
		/// Also called by OnMove and OnSizeChanged in design mode to redraw the preview.
		/// </summary>
		public enumWanErrorCodes RefreshDisplay()
		{
            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerRefresh(m_nWaveAnalyzerUniqueId);

            return m_errorLast;
		}

		/// <summary>
		/// Forwards the free-memory request for this analyzer and keeps its code.
		/// </summary>
		public enumWanErrorCodes FreeMemory()
		{
            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerFreeMemory(m_nWaveAnalyzerUniqueId);

            return m_errorLast;
		}

        /// <summary>
        /// Same engine query that WndProc runs before raising WaveAnalyzerDisplayRangeChange, here
        /// for this control's analyzer ID.
        /// </summary>
        public enumWanErrorCodes GetDisplayRange(ref int nBeginPosInMs, ref int nEndPosInMs)
		{
            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGetDisplayRange(m_nWaveAnalyzerUniqueId, 
                ref nBeginPosInMs, ref nEndPosInMs);

            return m_errorLast;
		}

        /// <summary>
        /// The visible range is given in milliseconds as a begin and end position.
        /// </summary>
        public enumWanErrorCodes SetDisplayRange(int nBeginPosInMs, int nEndPosInMs)
		{
            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerSetDisplayRange(m_nWaveAnalyzerUniqueId, 
                nBeginPosInMs, nEndPosInMs);

            return m_errorLast;
		}

        /// <summary>
        /// Same query that the selection-change message handler uses; bSelectionAvailable tells
        /// whether the returned positions describe a selection.
        /// </summary>
        public enumWanErrorCodes GetSelection(ref bool bSelectionAvailable, ref int nBeginPosInMs, ref int nEndPosInMs) 
		{
            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGetSelection(m_nWaveAnalyzerUniqueId, 
                ref bSelectionAvailable, ref nBeginPosInMs, ref nEndPosInMs);

            return m_errorLast;
		}

		/// <summary>
		/// Sends the availability flag and the begin and end positions in milliseconds to the
		/// engine unchanged.
		/// </summary>
		public enumWanErrorCodes SetSelection(bool bSelectionAvailable, int nBeginPosInMs, int nEndPosInMs) 
		{
            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerSetSelection(m_nWaveAnalyzerUniqueId, bSelectionAvailable,
                                nBeginPosInMs, nEndPosInMs);

            return m_errorLast;
		}

        /// <summary>
        /// Returns the visible width both in milliseconds and in pixels.
        /// </summary>
        public enumWanErrorCodes GetDisplayWidth(ref int nWidthInMs, ref int nWidthInPixels)
		{
            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGetDisplayWidth(m_nWaveAnalyzerUniqueId,
                ref nWidthInMs, ref nWidthInPixels);

            return m_errorLast;
		}

		/// <summary>
		/// The scroll amount is in pixels, not milliseconds.
		/// </summary>
		public enumWanErrorCodes ScrollDisplay(int nPixels)
		{
            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerScroll(m_nWaveAnalyzerUniqueId, nPixels);

            return m_errorLast;
		}

		/// <summary>
		/// The flag tells the engine whether to remove the selection after zooming to it.
		/// </summary>
		public enumWanErrorCodes ZoomToSelection(bool bRemoveSelectionAfterZoom)
		{
            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerZoomToSelection(m_nWaveAnalyzerUniqueId,
                bRemoveSelectionAfterZoom);

            return m_errorLast;
		}

		/// <summary>
		/// Forwards the zoom-to-full-sound request for this analyzer.
		/// </summary>
		public enumWanErrorCodes ZoomToFullSound()
		{
            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerZoomToFullSound(m_nWaveAnalyzerUniqueId);

            return m_errorLast;
		}

		/// <summary>
		/// ZoomIn and ZoomOut make the same engine call and differ only in the direction value,
		/// cast to int.
		/// </summary>
		public enumWanErrorCodes ZoomIn()
		{
            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerZoom(m_nWaveAnalyzerUniqueId, (int)enumWanZoomDirections.WAN_ZOOM_DIRECTION_IN);

            return m_errorLast;
		}

		public enumWanErrorCodes ZoomOut()
		{
            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerZoom(m_nWaveAnalyzerUniqueId, (int)enumWanZoomDirections.WAN_ZOOM_DIRECTION_OUT);

            return m_errorLast;
		}

        /// <summary>
        /// The cursor mode is narrowed to short, and the cursor handles are passed as IntPtr.
        /// </summary>
        public enumWanErrorCodes SetTrackerCursors(enumTrackerCursorModes nCursorMode, 
                            IntPtr hCursorResize, IntPtr hCursorPan)
		{
            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerSetCursors(m_nWaveAnalyzerUniqueId, (short)nCursorMode, 
				hCursorResize, hCursorPan);

            return m_errorLast;
		}

		/// <summary>
		/// Turns mouse selection on or off for this analyzer.
		/// </summary>
		public enumWanErrorCodes MouseSelectionEnable(bool bEnable)
		{
            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerEnableSelection(m_nWaveAnalyzerUniqueId, bEnable);

            return m_errorLast;
		}

		/// <summary>
		/// The picture path is converted without creating a file; the bitmap mode is narrowed to
		/// short.
		/// </summary>
		public enumWanErrorCodes SetBackPictureFromFile(string strPathname, enumBitmapModes nMode)
		{
            strPathname = CheckUnicodePathname(strPathname, false);

            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerSetBackPictureFromFile(m_nWaveAnalyzerUniqueId,
                strPathname, (short)nMode);

            return m_errorLast;
		}

		/// <summary>
		/// The bitmap handle is converted with ToInt32 before it is passed to the engine.
		/// </summary>
		public enumWanErrorCodes SetBackPictureFromHandle(IntPtr hBitmap, enumBitmapModes nMode)
		{
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerSetBackPictureFromHandle(m_nWaveAnalyzerUniqueId,
				hBitmap.ToInt32(), (short)nMode);

			return m_errorLast;
		}

		/// <summary>
		/// The zoom percentage is passed as a short, unchanged.
		/// </summary>
		public enumWanErrorCodes SetVerticalZoomFactor(short nZoomPercentage)
		{
            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerSetVerticalZoomFactor(m_nWaveAnalyzerUniqueId, nZoomPercentage);

            return m_errorLast;
		}

        /// <summary>
        /// nIdRectangle is narrowed to short. The rectangle comes back as left, top, width and
        /// height through the ref parameters.
        /// </summary>
        public enumWanErrorCodes GetRectangle(enumWaveAnalyzerRectangles nIdRectangle, short nIdSecondary,
            ref int nLeft, ref int nTop, ref int nWidth, ref int nHeight)
		{
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGetRectangle(m_nWaveAnalyzerUniqueId,
				(short)nIdRectangle, nIdSecondary, ref nLeft, ref nTop, ref nWidth, ref nHeight);

			return m_errorLast;
		}

        /// <summary>
        /// Minimum and maximum peak levels for the range come back as floats; the waveform type is
        /// narrowed to short.
        /// </summary>
        public enumWanErrorCodes GetMinMaxPeakLevelsForRange(int nBeginPosInMs, int nEndPosInMs,
                    ref float fPeakMin, ref float fPeakMax, enumWaveformTypes nWaveformType)
		{
			m_errorLast = (enumWanErrorCodes)WAV.GetSoundWaveformMinMaxPeakLevelsForRange(m_nWaveAnalyzerUniqueId,
				nBeginPosInMs, nEndPosInMs, ref fPeakMin, ref fPeakMax, (short)nWaveformType);

			return m_errorLast;
		}

        /// <summary>
        /// The output path is created first, because bForSave is true. The range is rendered at the
        /// given bitmap size and saved in the chosen format, with nFormatParameter passed to the
        /// engine as given.
        /// </summary>
        public enumWanErrorCodes BitmapViewSaveToFile(int nStartPos, int nEndPos, int nBitmapWidth, int nBitmapHeight,
                            enumWaveformTypes nWaveformType, string strPathname, enumGraphicFormats nFormat, 
                            int nFormatParameter)
		{
            strPathname = CheckUnicodePathname(strPathname, true);

            var nResult = (enumWanErrorCodes)WAV.CreateSoundWaveformOnSizedBitmap2(m_nWaveAnalyzerUniqueId,
				nStartPos, nEndPos, nBitmapWidth, nBitmapHeight,
				(short)nWaveformType, strPathname, (short)nFormat, nFormatParameter);

			// Both branches store the engine's code, so m_errorLast always ends up equal to
			// nResult.
			if (nResult == enumWanErrorCodes.ERR_WAN_NOERROR)
                m_errorLast = enumWanErrorCodes.ERR_WAN_NOERROR;
			else
                m_errorLast = nResult;

            return m_errorLast;
		}

        /// <summary>
        /// Renders the range to a bitmap of the given size; after success the engine's bitmap
        /// handle is fetched. On failure IntPtr.Zero is returned and the reason is in LastError.
        /// </summary>
        public IntPtr BitmapViewSaveToMemory(int nStartPos, int nEndPos, int nBitmapWidth, int nBitmapHeight,
                                    enumWaveformTypes nWaveformType)
		{
			m_errorLast = (enumWanErrorCodes)WAV.CreateSoundWaveformOnSizedBitmap(m_nWaveAnalyzerUniqueId,
				nStartPos, nEndPos, nBitmapWidth, nBitmapHeight,
				(short)nWaveformType, "");

			if (m_errorLast != enumWanErrorCodes.ERR_WAN_NOERROR)
                return IntPtr.Zero;

			// The engine returns the handle as an int, which is widened to IntPtr.
			return (System.IntPtr)WAV.GetSoundWaveformBitmap(m_nWaveAnalyzerUniqueId);
		}

        /// <summary>
        /// Hidden from IntelliSense. The width is narrowed to short. SettingsGeneralSet also sends
        /// a position line width, through nPositionLineWidth.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public enumWanErrorCodes PositionLineWidthSet(int nWidthInPixels)
        {
            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerSetPositionLineWidth(
                m_nWaveAnalyzerUniqueId, (short)nWidthInPixels);

            return m_errorLast;
        }

        /// <summary>
        /// Counterpart of PositionLineWidthSet for the playback line, also narrowed to short.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public enumWanErrorCodes PlaybackLineWidthSet(int nWidthInPixels)
        {
            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerSetPlaybackLineWidth(
                m_nWaveAnalyzerUniqueId, (short)nWidthInPixels);

            return m_errorLast;
        }

        /// <summary>
        /// Draws the given range onto a device context owned by the caller. The HDC is converted
        /// with ToInt32 and the stereo mode is narrowed to short.
        /// </summary>
        public enumWanErrorCodes BitmapViewDrawToHdc(IntPtr hDC, int nPosLeft, int nPosTop, int nWidth, int nHeight,
                            enumWaveformStereoModes nWaveformStereoMode, bool bUseHalfColorsForPeaks,
			                bool bShowMaskedGraphicItems,
                            int nStartPos, int nEndPos)
		{
            m_errorLast = (enumWanErrorCodes) WAV.DrawWaveformOnHDC(m_nWaveAnalyzerUniqueId,
				hDC.ToInt32(), nPosLeft, nPosTop, nWidth, nHeight,
				(short)nWaveformStereoMode, bUseHalfColorsForPeaks,
				bShowMaskedGraphicItems, nStartPos, nEndPos);

            return m_errorLast;
		}

        /// <summary>
        /// The mask enum is passed to the engine as an int.
        /// </summary>
        public enumWanErrorCodes BitmapViewGraphicItemsMaskSet(enumGraphicItemMaskValues nGraphicItemsMask)
		{
            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemsMaskSet(m_nWaveAnalyzerUniqueId, (int)nGraphicItemsMask);

            return m_errorLast;
		}

        /// <summary>
        /// The width reported is the engine's peak count for the range, written into nWidth.
        /// </summary>
        public enumWanErrorCodes BitmapViewGetWidth(int nStartPos, int nEndPos, ref int nWidth)
		{
            m_errorLast = (enumWanErrorCodes)WAV.GetSoundWaveformPeaksNumForRange(m_nWaveAnalyzerUniqueId,
                nStartPos, nEndPos, ref nWidth);

            return m_errorLast;
		}
	
        /// <summary>
        /// Converts the managed line settings into the wrapper's struct, the color through
        /// ColorToInt and the enums as ints. Returns the new item's unique ID. 0 means failure, and
        /// only then is the engine's last error read into m_errorLast; it was reset first, so a
        /// success leaves ERR_WAN_NOERROR.
        /// </summary>
        public short GraphicItemVerticalLineAdd(string strFriendlyName, string strDescription, int nPositionInMs, WANALYZER_VERTICAL_LINE settings)
		{
            var dllSettings = new WavRenvatecEngWrapper.WANALYZER_VERTICAL_LINE_DLL();

			m_errorLast = enumWanErrorCodes.ERR_WAN_NOERROR;

			dllSettings.color = ColorToInt(settings.color);
			dllSettings.nDashStyle = (int)settings.nDashStyle;
			dllSettings.nWidth = settings.nWidth;
			dllSettings.nTranspFactor = settings.nTranspFactor;

			// caps
			dllSettings.nHighCap = (int)settings.nHighCap;
			dllSettings.nLowCap = (int)settings.nLowCap;
			dllSettings.nDashCap = (int)settings.nDashCap;

			short returnValue = WAV.WaveformAnalyzerGraphicItemVerticalLineAddEx(
			    m_nWaveAnalyzerUniqueId, strFriendlyName, strDescription, nPositionInMs, ref dllSettings);
		    if (returnValue == 0)
		    {
                m_errorLast = (enumWanErrorCodes)WAV.GetLastError();
			}

            return returnValue;
	    }

		/// <summary>
		/// Same conversion as GraphicItemVerticalLineAdd, applied to an existing item by its ID;
		/// the result is an error code rather than an ID.
		/// </summary>
		public enumWanErrorCodes GraphicItemVerticalLineParamsSet(short nUniqueID, WANALYZER_VERTICAL_LINE settings)
		{
            var dllSettings = new WavRenvatecEngWrapper.WANALYZER_VERTICAL_LINE_DLL();

			dllSettings.color = ColorToInt(settings.color);
			dllSettings.nDashStyle = (int)settings.nDashStyle;
			dllSettings.nWidth = settings.nWidth;
			dllSettings.nTranspFactor = settings.nTranspFactor;

			// caps
			dllSettings.nHighCap = (int)settings.nHighCap;
			dllSettings.nLowCap = (int)settings.nLowCap;
			dllSettings.nDashCap = (int)settings.nDashCap;

            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemVerticalLineSetParamsEx(
                m_nWaveAnalyzerUniqueId, nUniqueID, ref dllSettings);

            return m_errorLast;
		}

        /// <summary>
        /// settings is changed only when the engine call succeeds; on an error the caller's struct
        /// is returned as it was passed in. A color of -1 comes back as Color.Empty.
        /// </summary>
        public enumWanErrorCodes GraphicItemVerticalLineParamsGet(short nUniqueID, ref WANALYZER_VERTICAL_LINE settings)
		{
            var dllSettings = new WavRenvatecEngWrapper.WANALYZER_VERTICAL_LINE_DLL();

			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemVerticalLineGetParamsEx(
			    m_nWaveAnalyzerUniqueId, nUniqueID, ref dllSettings);
		    if (m_errorLast != enumWanErrorCodes.ERR_WAN_NOERROR)
			    return m_errorLast;

			IntToColor(dllSettings.color, ref settings.color);
			settings.nDashStyle = (enumWaveformLineDashStyles)dllSettings.nDashStyle;
			settings.nWidth = dllSettings.nWidth;
			settings.nTranspFactor = dllSettings.nTranspFactor;

			// caps
			settings.nHighCap = (enumLineCaps)dllSettings.nHighCap;
			settings.nLowCap = (enumLineCaps)dllSettings.nLowCap;
			settings.nDashCap = (enumLineDashCaps)dllSettings.nDashCap;
	
			return m_errorLast;
		}

        /// <summary>
        /// Beyond the vertical-line fields, a horizontal line carries a channel, a height in
        /// pixels, a vertical position in percent and separate left and right caps. Like the
        /// vertical add, it returns 0 on failure, with the engine's last error then in LastError.
        /// </summary>
        public short GraphicItemHorizontalLineAdd(string strFriendlyName, string strDescription, 
                                    int nStartPosInMs, int nEndPosInMs, WANALYZER_HORIZONTAL_LINE settings)
		{
            var dllSettings = new WavRenvatecEngWrapper.WANALYZER_HORIZONTAL_LINE_DLL();

			m_errorLast = enumWanErrorCodes.ERR_WAN_NOERROR;

			dllSettings.color = ColorToInt(settings.color);
			dllSettings.nChannel = (int)settings.nChannel;
			dllSettings.nDashStyle = (int)settings.nDashStyle;
			dllSettings.nHeightInPix = settings.nHeightInPix;
			dllSettings.nTranspFactor = settings.nTranspFactor;
			dllSettings.nVertPosInPerc = settings.nVertPosInPerc;

			// caps
			dllSettings.nLeftCap = (int)settings.nLeftCap;
			dllSettings.nRightCap = (int)settings.nRightCap;
			dllSettings.nDashCap = (int)settings.nDashCap;

            var returnValue = WAV.WaveformAnalyzerGraphicItemHorizontalLineAddEx(
                m_nWaveAnalyzerUniqueId, strFriendlyName, strDescription, 
				nStartPosInMs, nEndPosInMs, ref dllSettings);
            if (returnValue == 0)
            {
                m_errorLast = (enumWanErrorCodes)WAV.GetLastError();
            }

			return returnValue;
 		}

		/// <summary>
		/// Same field conversion as GraphicItemHorizontalLineAdd, sent for an existing item ID.
		/// </summary>
		public enumWanErrorCodes GraphicItemHorizontalLineParamsSet(short nUniqueID, WANALYZER_HORIZONTAL_LINE settings)
		{
			var dllSettings = new WavRenvatecEngWrapper.WANALYZER_HORIZONTAL_LINE_DLL();

			dllSettings.color = ColorToInt(settings.color);
			dllSettings.nChannel = (int)settings.nChannel;
			dllSettings.nDashStyle = (int)settings.nDashStyle;
			dllSettings.nHeightInPix = settings.nHeightInPix;
			dllSettings.nTranspFactor = settings.nTranspFactor;
			dllSettings.nVertPosInPerc = settings.nVertPosInPerc;

			// caps
			dllSettings.nLeftCap = (int)settings.nLeftCap;
			dllSettings.nRightCap = (int)settings.nRightCap;
			dllSettings.nDashCap = (int)settings.nDashCap;

			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemHorizontalLineSetParamsEx(
                m_nWaveAnalyzerUniqueId, nUniqueID, ref dllSettings);

			return m_errorLast;
		}

		/// <summary>
		/// Unpacks the engine struct only on success; enums are cast back from ints and colors from
		/// COLORREF.
		/// </summary>
		public enumWanErrorCodes GraphicItemHorizontalLineParamsGet(short nUniqueID, 
                                    ref WANALYZER_HORIZONTAL_LINE settings)
		{
			var dllSettings = new WavRenvatecEngWrapper.WANALYZER_HORIZONTAL_LINE_DLL();

			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemHorizontalLineGetParamsEx(
                m_nWaveAnalyzerUniqueId, nUniqueID, ref dllSettings);

		    if (m_errorLast != enumWanErrorCodes.ERR_WAN_NOERROR)
			    return m_errorLast;

			IntToColor(dllSettings.color, ref settings.color);
			settings.nChannel = (enumHorizontalLineChannel)dllSettings.nChannel;
			settings.nDashStyle = (enumWaveformLineDashStyles)dllSettings.nDashStyle;
			settings.nHeightInPix = dllSettings.nHeightInPix;
			settings.nTranspFactor = dllSettings.nTranspFactor;
			settings.nVertPosInPerc = dllSettings.nVertPosInPerc;

			// caps
			settings.nLeftCap = (enumLineCaps)dllSettings.nLeftCap;
			settings.nRightCap = (enumLineCaps)dllSettings.nRightCap;
			settings.nDashCap = (enumLineDashCaps)dllSettings.nDashCap;

			return m_errorLast;
		}

        /// <summary>
        /// A wave range has only three colors: background, peak line and center line. A return of 0
        /// means failure, with the engine's last error then stored.
        /// </summary>
        public short GraphicItemWaveRangeAdd(string strFriendlyName, string strDescription, 
                                        int nStartPosInMs, int nEndPosInMs, WANALYZER_WAVE_RANGE settings)
		{
            var dllSettings = new WavRenvatecEngWrapper.WANALYZER_WAVE_RANGE_DLL();

			m_errorLast = enumWanErrorCodes.ERR_WAN_NOERROR;

			dllSettings.colorBack = ColorToInt(settings.colorBack);
			dllSettings.colorWaveLinePeak= ColorToInt(settings.colorWaveLinePeak);
			dllSettings.colorWaveLineCenter = ColorToInt(settings.colorWaveLineCenter);

            var returnValue = WAV.WaveformAnalyzerGraphicItemWaveRangeAddEx(
                m_nWaveAnalyzerUniqueId, strFriendlyName, strDescription, 
				nStartPosInMs, nEndPosInMs, ref dllSettings);

            if (returnValue == 0) 
			{
                m_errorLast = (enumWanErrorCodes) WAV.GetLastError();
			}

			return returnValue;
		}

        /// <summary>
        /// Sends the three range colors for an existing item; Color.Empty goes to the engine as -1.
        /// </summary>
        public enumWanErrorCodes GraphicItemWaveRangeParamsSet(short nUniqueID, 
                                        WANALYZER_WAVE_RANGE settings)
		{
            var dllSettings = new WavRenvatecEngWrapper.WANALYZER_WAVE_RANGE_DLL();
		
			dllSettings.colorBack = ColorToInt(settings.colorBack);
			dllSettings.colorWaveLinePeak= ColorToInt(settings.colorWaveLinePeak);
			dllSettings.colorWaveLineCenter = ColorToInt(settings.colorWaveLineCenter);

            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemWaveRangeSetParamsEx(
                m_nWaveAnalyzerUniqueId, nUniqueID, ref dllSettings);

            return m_errorLast;
		}

		/// <summary>
		/// Each of the three colors is restored by IntToColor, only when the query succeeds.
		/// </summary>
		public enumWanErrorCodes GraphicItemWaveRangeParamsGet(short nUniqueID, 
			                            ref WANALYZER_WAVE_RANGE settings)
		{
            var dllSettings = new WavRenvatecEngWrapper.WANALYZER_WAVE_RANGE_DLL();
		
            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemWaveRangeGetParamsEx(
                m_nWaveAnalyzerUniqueId, nUniqueID, ref dllSettings);

            if (m_errorLast !=  enumWanErrorCodes.ERR_WAN_NOERROR)
			    return m_errorLast;

			IntToColor(dllSettings.colorBack, ref settings.colorBack);
			IntToColor(dllSettings.colorWaveLinePeak, ref settings.colorWaveLinePeak);
			IntToColor(dllSettings.colorWaveLineCenter, ref settings.colorWaveLineCenter);

			return m_errorLast;
		}

        /// <summary>
        /// Attaches a picture file to an existing item. The path is converted without creating a
        /// file, and bKeepVisible is sent as a short 1 or 0.
        /// </summary>
        public enumWanErrorCodes GraphicItemBuddyPictureSetFromFile(short nUniqueID, string strPathname,
                                                    WANALYZER_BUDDY_PICTURE settings)
		{
            strPathname = CheckUnicodePathname(strPathname, false);

            var dllSettings = new WavRenvatecEngWrapper.WANALYZER_BUDDY_PICTURE_DLL();

			dllSettings.colorTransp = ColorToInt(settings.colorTransp);
			dllSettings.nTranspFactor = settings.nTranspFactor;
			dllSettings.nAlignment = (int)settings.nAlignment;
			dllSettings.nResizeWidth = settings.nResizeWidth;
			dllSettings.nResizeHeight = settings.nResizeHeight;
			dllSettings.bKeepVisible = (short)(settings.bKeepVisible == true ? 1 : 0);

            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemBuddyPictureSet(m_nWaveAnalyzerUniqueId,
												    nUniqueID, strPathname, ref dllSettings);

			return m_errorLast;
		}

        /// <summary>
        /// Sends the whole stream content, not the data from its current position, together with
        /// the same picture settings as the file variant.
        /// </summary>
        public enumWanErrorCodes GraphicItemBuddyPictureSetFromMemory(short nUniqueID, 
                                       System.IO.MemoryStream ms, WANALYZER_BUDDY_PICTURE settings)
		{
			var dllSettings = new WavRenvatecEngWrapper.WANALYZER_BUDDY_PICTURE_DLL();

			dllSettings.colorTransp = ColorToInt(settings.colorTransp);
			dllSettings.nTranspFactor = settings.nTranspFactor;
			dllSettings.nAlignment = (int)settings.nAlignment;
			dllSettings.nResizeWidth = settings.nResizeWidth;
			dllSettings.nResizeHeight = settings.nResizeHeight;
			dllSettings.bKeepVisible = (short)(settings.bKeepVisible == true ? 1 : 0);

            // ToArray copies the Length bytes of data from the stream's origin, whichever way the
            // stream was built.
            byte[] buf = ms.ToArray();
            // For a MemoryStream, Length equals the length of the array ToArray returned; it is
            // cast to int for the engine.
            int cbsize = (int)ms.Length;

            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemBuddyPictureSetFromMemory(m_nWaveAnalyzerUniqueId,
                                                    nUniqueID, buf, cbsize, ref dllSettings);

			return m_errorLast;
		}


		/// <summary>
		/// The bitmap handle is cast to int for the engine, with the same settings conversion as
		/// the file and memory variants.
		/// </summary>
		public enumWanErrorCodes GraphicItemBuddyPictureSetFromHandle(short nUniqueID, IntPtr hBitmap,
												WANALYZER_BUDDY_PICTURE settings)
		{
            var dllSettings = new WavRenvatecEngWrapper.WANALYZER_BUDDY_PICTURE_DLL();

			dllSettings.colorTransp = ColorToInt(settings.colorTransp);
			dllSettings.nTranspFactor = settings.nTranspFactor;
			dllSettings.nAlignment = (int)settings.nAlignment;
			dllSettings.nResizeWidth = settings.nResizeWidth;
			dllSettings.nResizeHeight = settings.nResizeHeight;
			dllSettings.bKeepVisible = (short)(settings.bKeepVisible == true ? 1 : 0);

            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemBuddyPictureSetFromHandle(
								    m_nWaveAnalyzerUniqueId, nUniqueID, (int)hBitmap, ref dllSettings);

			return m_errorLast;
		}

        /// <summary>
        /// The engine returns the handle as an int, widened to IntPtr. hBitmap is assigned even
        /// when the call fails.
        /// </summary>
        public enumWanErrorCodes GraphicItemBuddyPictureGet(short nUniqueID, ref IntPtr hBitmap)
        {
			var ptr = 0;
            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemBuddyPictureGet(m_nWaveAnalyzerUniqueId, nUniqueID, ref ptr);
			hBitmap = (IntPtr)ptr;
			return m_errorLast;
		}

		/// <summary>
		/// Changes only the picture settings of an existing item, not the picture itself.
		/// </summary>
		public enumWanErrorCodes GraphicItemBuddyPictureParamsSet(short nUniqueID, WANALYZER_BUDDY_PICTURE settings)
		{
			var dllSettings = new WavRenvatecEngWrapper.WANALYZER_BUDDY_PICTURE_DLL();

			dllSettings.colorTransp = ColorToInt(settings.colorTransp);
			dllSettings.nTranspFactor = settings.nTranspFactor;
			dllSettings.nAlignment = (int)settings.nAlignment;
			dllSettings.nResizeWidth = settings.nResizeWidth;
			dllSettings.nResizeHeight = settings.nResizeHeight;
			dllSettings.bKeepVisible = (short)(settings.bKeepVisible == true ? 1 : 0);

            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemBuddyPictureSetParams(m_nWaveAnalyzerUniqueId,
												    nUniqueID, ref dllSettings);

			return m_errorLast;
		}

        /// <summary>
        /// bKeepVisible is true only when the engine reports exactly 1.
        /// </summary>
        public enumWanErrorCodes GraphicItemBuddyPictureParamsGet(short nUniqueID, 
                                        ref WANALYZER_BUDDY_PICTURE settings)
		{
            var dllSettings = new WavRenvatecEngWrapper.WANALYZER_BUDDY_PICTURE_DLL();

            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemBuddyPictureGetParams(
			    m_nWaveAnalyzerUniqueId, nUniqueID, ref dllSettings);

            if (m_errorLast != enumWanErrorCodes.ERR_WAN_NOERROR)
                return m_errorLast;

			IntToColor(dllSettings.colorTransp, ref settings.colorTransp);
			settings.nTranspFactor = dllSettings.nTranspFactor;
			settings.nAlignment = (enumBuddyAlignment)dllSettings.nAlignment;
			settings.nResizeWidth = dllSettings.nResizeWidth;
			settings.nResizeHeight = dllSettings.nResizeHeight;
			settings.bKeepVisible = (dllSettings.bKeepVisible == 1 ? true : false);

            return m_errorLast;
		}


        /// <summary>
        /// The font travels as LOGFONT fields plus a separate face name. fontText is a ref
        /// parameter but is not reassigned here.
        /// </summary>
        public enumWanErrorCodes GraphicItemBuddyTextSet(short nUniqueID, string strText, 
                                    WANALYZER_BUDDY_TEXT settings, ref Font fontText)
		{
            var dllSettings = new WavRenvatecEngWrapper.WANALYZER_BUDDY_TEXT_DLL();

			dllSettings.colorText = ColorToInt(settings.colorText);
			dllSettings.colorTextOutline = ColorToInt(settings.colorTextOutline);
			dllSettings.nOutlineWidth = settings.nOutlineWidth;
			dllSettings.nTranspFactor = settings.nTranspFactor;
			dllSettings.nAlignment = (int)settings.nAlignment;
			dllSettings.bKeepVisible = (short)(settings.bKeepVisible == true ? 1 : 0);

            var logfontAdj = new WavRenvatecEngWrapper.ADJ_LOGFONT_DLL();


            var lf = new LOGFONT();
            // ToLogFont fills the LOGFONT object passed in, and its fields are then copied one by
            // one into the wrapper's struct.
            fontText.ToLogFont(lf);

            logfontAdj.lfHeight = lf.lfHeight;
            logfontAdj.lfWidth = lf.lfWidth;
            logfontAdj.lfEscapement = lf.lfEscapement;
            logfontAdj.lfOrientation = lf.lfOrientation;
            logfontAdj.lfWeight = lf.lfWeight;
            logfontAdj.lfItalic = lf.lfItalic;
            logfontAdj.lfUnderline = lf.lfUnderline;
            logfontAdj.lfStrikeOut = lf.lfStrikeOut;
            logfontAdj.lfCharSet = lf.lfCharSet;
            logfontAdj.lfOutPrecision = lf.lfOutPrecision;
            logfontAdj.lfClipPrecision = lf.lfClipPrecision;
            logfontAdj.lfQuality = lf.lfQuality;
            logfontAdj.lfPitchAndFamily = lf.lfPitchAndFamily;

            // The face name is taken from Font.Name, not from the LOGFONT, and passed as its own
            // argument.
            string faceName = fontText.Name;

            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemBuddyTextSet(m_nWaveAnalyzerUniqueId,
					nUniqueID, strText, ref dllSettings, ref logfontAdj, faceName);

			return m_errorLast;
		}


        /// <summary>
        /// Buffers of 1024 characters for the text and 256 for the face name are handed to the
        /// engine together with their sizes, which the engine can update. On failure strText and
        /// fontText are left unchanged.
        /// </summary>
        public enumWanErrorCodes GraphicItemBuddyTextGet(short nUniqueID, ref string strText,
			                        ref Font fontText)
		{
			int textSizeInTchars = 1024;
			int fontNameSizeInTchars = 256;

			var textBuf = new char[textSizeInTchars];
            var fontNameBuf = new char[fontNameSizeInTchars];

            var logfontAdj = new WavRenvatecEngWrapper.ADJ_LOGFONT_DLL();

            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemBuddyTextGet(m_nWaveAnalyzerUniqueId,
                nUniqueID, textBuf, ref textSizeInTchars, ref logfontAdj, fontNameBuf, ref fontNameSizeInTchars);
            if (m_errorLast != enumWanErrorCodes.ERR_WAN_NOERROR)
                return m_errorLast;

            // Only the number of characters the engine reported is used; Trim then removes
            // surrounding whitespace.
            strText = new string(textBuf, 0, textSizeInTchars);
            strText = strText.Trim();

            LOGFONT lf = new LOGFONT();
            lf.lfHeight = logfontAdj.lfHeight;
            lf.lfWidth = logfontAdj.lfWidth;
            lf.lfEscapement = logfontAdj.lfEscapement;
            lf.lfOrientation = logfontAdj.lfOrientation;
            lf.lfWeight = logfontAdj.lfWeight;
            lf.lfItalic = logfontAdj.lfItalic;
            lf.lfUnderline = logfontAdj.lfUnderline;
            lf.lfStrikeOut = logfontAdj.lfStrikeOut;
            lf.lfCharSet = logfontAdj.lfCharSet;
            lf.lfOutPrecision = logfontAdj.lfOutPrecision;
            lf.lfClipPrecision = logfontAdj.lfClipPrecision;
            lf.lfQuality = logfontAdj.lfQuality;
            lf.lfPitchAndFamily = logfontAdj.lfPitchAndFamily;
            // The face name is built from the whole 256-character buffer and then trimmed.
            lf.lfFaceName = new string(fontNameBuf);
            lf.lfFaceName = lf.lfFaceName.Trim();

            // fontText is replaced with a new Font from LOGFONT.ToFont; the Font object it
            // referred to before is not disposed here.
            fontText = LOGFONT.ToFont(lf);

            return m_errorLast;
		}

		/// <summary>
		/// Changes only the text settings of an existing item; text and font are set by
		/// GraphicItemBuddyTextSet.
		/// </summary>
		public enumWanErrorCodes GraphicItemBuddyTextParamsSet(short nUniqueID, WANALYZER_BUDDY_TEXT settings)
		{
			var dllSettings = new WavRenvatecEngWrapper.WANALYZER_BUDDY_TEXT_DLL();

			dllSettings.colorText = ColorToInt(settings.colorText);
			dllSettings.colorTextOutline = ColorToInt(settings.colorTextOutline);
			dllSettings.nOutlineWidth = settings.nOutlineWidth;
			dllSettings.nTranspFactor = settings.nTranspFactor;
            dllSettings.nAlignment = (int)settings.nAlignment;
			dllSettings.bKeepVisible = (short)(settings.bKeepVisible == true ? 1 : 0);
			
            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemBuddyTextSetParams(
                m_nWaveAnalyzerUniqueId, nUniqueID, ref dllSettings);

			return m_errorLast;
		}

        /// <summary>
        /// Colors come back through IntToColor, and bKeepVisible is true only for exactly 1.
        /// </summary>
        public enumWanErrorCodes GraphicItemBuddyTextParamsGet(short nUniqueID, 
                                ref WANALYZER_BUDDY_TEXT settings)
		{
			var dllSettings = new WavRenvatecEngWrapper.WANALYZER_BUDDY_TEXT_DLL();

            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemBuddyTextGetParams(m_nWaveAnalyzerUniqueId,
                nUniqueID, ref dllSettings);
            if (m_errorLast != enumWanErrorCodes.ERR_WAN_NOERROR)
                return m_errorLast;

			IntToColor(dllSettings.colorText, ref settings.colorText);
			IntToColor(dllSettings.colorTextOutline, ref settings.colorTextOutline);
			settings.nOutlineWidth = dllSettings.nOutlineWidth;
			settings.nTranspFactor = dllSettings.nTranspFactor;
			settings.nAlignment = (enumBuddyAlignment)dllSettings.nAlignment;
			settings.bKeepVisible = (dllSettings.bKeepVisible == 1 ? true : false);

            return m_errorLast;
		}

		/// <summary>
		/// Removes one graphic item by its unique ID.
		/// </summary>
		public enumWanErrorCodes GraphicItemRemove(short nUniqueID)
		{
            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemRemove(m_nWaveAnalyzerUniqueId, nUniqueID);

            return m_errorLast;
		}
		
		/// <summary>
		/// Start and end are in milliseconds; WndProc reads back the same values with
		/// WaveformAnalyzerGraphicItemPositionGet.
		/// </summary>
		public enumWanErrorCodes GraphicItemHorzPositionSet(short nUniqueID, int nStartPosInMs, int nEndPosInMs)
		{
            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemPositionSet(m_nWaveAnalyzerUniqueId, 
                nUniqueID, nStartPosInMs, nEndPosInMs);

            return m_errorLast;
		}

        public enumWanErrorCodes GraphicItemHorzPositionGet(short nUniqueID, ref int nStartPosInMs, ref int nEndPosInMs)
		{
            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemPositionGet(m_nWaveAnalyzerUniqueId,
                nUniqueID, ref nStartPosInMs, ref nEndPosInMs);

            return m_errorLast;
		}

		/// <summary>
		/// The vertical position is given in percent, the same unit the horizontal-line events
		/// report in nVertPosInPerc.
		/// </summary>
		public enumWanErrorCodes GraphicItemVertPositionSet(short nUniqueID, int nPosInPerc)
		{
            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemVertPositionSet(m_nWaveAnalyzerUniqueId,
                nUniqueID, nPosInPerc);

            return m_errorLast;
		}

        public enumWanErrorCodes GraphicItemVertPositionGet(short nUniqueID, ref int nPosInPerc)
		{
            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemVertPositionGet(m_nWaveAnalyzerUniqueId,
                nUniqueID, ref nPosInPerc);

            return m_errorLast;
		}

        /// <summary>
        /// A result of 0 is success; the engine updates bufLen to the number of characters written,
        /// and the string built from them is trimmed. On failure "" is returned with the code in
        /// LastError, so only LastError tells a failure from an empty name.
        /// </summary>
        public string GraphicItemNameGet(short nUniqueId)
        {
            var strBuf = new char[1024];
            var bufLen = 1024;

            short result = WAV.WaveformAnalyzerGraphicItemGetName(m_nWaveAnalyzerUniqueId, nUniqueId, strBuf, 
                ref bufLen);
            if (result == 0)
            {
                m_errorLast = enumWanErrorCodes.ERR_WAN_NOERROR;
                var str = new string(strBuf, 0, bufLen);
                return str.Trim();
            }

            m_errorLast = (enumWanErrorCodes) result;
            return "";
        }

        public enumWanErrorCodes GraphicItemNameSet(short nUniqueId, string strFriendlyName)
		{
            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemSetName(m_nWaveAnalyzerUniqueId, nUniqueId, strFriendlyName);

            return m_errorLast;
		}

		/// <summary>
		/// Same buffer and result handling as GraphicItemNameGet, for the item's description.
		/// </summary>
		public string GraphicItemDescriptionGet(short nUniqueId)
		{

            var strBuf = new char[1024];
            var bufLen = 1024;

            short result = WAV.WaveformAnalyzerGraphicItemGetDescription(m_nWaveAnalyzerUniqueId, nUniqueId, strBuf,
                ref bufLen);
            if (result == 0)
            {
                m_errorLast = enumWanErrorCodes.ERR_WAN_NOERROR;
                var str = new string(strBuf, 0, bufLen);
                return str.Trim();
            }

            m_errorLast = (enumWanErrorCodes)result;
            return "";
        }

		public enumWanErrorCodes GraphicItemDescriptionSet(short nUniqueId, string strDescription)
		{
            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemSetDescription(m_nWaveAnalyzerUniqueId, 
                nUniqueId, strDescription);

            return m_errorLast;
		}

        /// <summary>
        /// bShow is sent unchanged to show or hide one item.
        /// </summary>
        public enumWanErrorCodes GraphicItemShow(short nUniqueID, bool bShow)
		{
            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemShow(m_nWaveAnalyzerUniqueId, nUniqueID, bShow);

            return m_errorLast;
		}

		/// <summary>
		/// The short type code is cast to the enum and written to nType even when the call fails.
		/// </summary>
		public enumWanErrorCodes GraphicItemTypeGet(short nUniqueID, ref enumGraphicItemType nType)
		{
            short cs_nType = 0;
            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemGetType(m_nWaveAnalyzerUniqueId, 
                nUniqueID, ref cs_nType);

            nType = (enumGraphicItemType)cs_nType;
            return m_errorLast;
		}

		/// <summary>
		/// The target file is created first, because bForSave is true.
		/// </summary>
		public enumWanErrorCodes GraphicItemsSave(string strPathname)
		{
            strPathname = CheckUnicodePathname(strPathname, true);
            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemsSave(m_nWaveAnalyzerUniqueId, strPathname);

            return m_errorLast;
		}

		public enumWanErrorCodes GraphicItemsLoad(string strPathname)
		{
            strPathname = CheckUnicodePathname(strPathname, false);

            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemsLoad(m_nWaveAnalyzerUniqueId, strPathname);

            return m_errorLast;
		}

        /// <summary>
        /// Sends the whole stream content, as in the other FromMemory methods.
        /// </summary>
        public enumWanErrorCodes GraphicItemsLoadFromMemory(System.IO.MemoryStream ms)
		{
            byte[] buf = ms.ToArray();
            int cbsize = (int)ms.Length;

            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemsLoadFromBuffer(m_nWaveAnalyzerUniqueId,
                                        buf, cbsize);

            return m_errorLast;
		}

		/// <summary>
		/// The mask enum is passed as an int, so one call can cover several item types.
		/// </summary>
		public enumWanErrorCodes GraphicItemsMouseMoveEnable(enumGraphicItemMaskValues nGraphicItemsMask, bool bEnable)
		{
            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerEnableGraphicItemsMouseMove(m_nWaveAnalyzerUniqueId,
                                                                                    (int) nGraphicItemsMask, bEnable);

            return m_errorLast;
		}

		/// <summary>
		/// The type is narrowed to short, and the count comes back through nCount.
		/// </summary>
		public enumWanErrorCodes GraphicItemsTypeCountGet(enumGraphicItemType nType, ref short nCount)
		{
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemsCountGet(m_nWaveAnalyzerUniqueId,
				(short)nType, ref nCount);

            return m_errorLast;
		}

        /// <summary>
        /// Together with GraphicItemsTypeCountGet, maps an index within one item type to that
        /// item's unique ID.
        /// </summary>
        public enumWanErrorCodes GraphicItemUniqueIdGet(enumGraphicItemType nType, short nIndex,
                                                    ref short nUniqueId)
		{
            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemUniqueIdGet(m_nWaveAnalyzerUniqueId,
                (short)nType, nIndex, ref nUniqueId);

            return m_errorLast;
		}
			
        /// <summary>
        /// Shows or hides every item of one type in a single call.
        /// </summary>
        public enumWanErrorCodes GraphicItemsTypeShow(enumGraphicItemType nType, bool bShow)
		{
            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemsTypeShow(m_nWaveAnalyzerUniqueId,
                (short)nType, bShow);

            return m_errorLast;
		}

        /// <summary>
        /// Removes every item of one type in a single call.
        /// </summary>
        public enumWanErrorCodes GraphicItemsTypeRemove(enumGraphicItemType nType)
		{
            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemsTypeRemove(m_nWaveAnalyzerUniqueId,
                (short)nType);

            return m_errorLast;
		}

        /// <summary>
        /// On success every field of settings is overwritten. Flags are true only for exactly 1,
        /// and colors of -1 become Color.Empty. On failure settings keeps what the caller passed.
        /// </summary>
        public enumWanErrorCodes SettingsGeneralGet(ref WANALYZER_GENERAL_SETTINGS settings)
		{
			var dllSettings = new WavRenvatecEngWrapper.WANALYZER_GENERAL_SETTINGS_DLL();

			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGetGeneralSettings(
						    m_nWaveAnalyzerUniqueId, ref dllSettings);

            if (m_errorLast != enumWanErrorCodes.ERR_WAN_NOERROR)
                return m_errorLast;

			settings.bAppearance3d = (dllSettings.bAppearance3d == 1 ? true : false);
			settings.nResolution = (enumAnalyzerResolutions)dllSettings.nResolution;
			settings.fHorizontalZoomFactor = dllSettings.fHorizontalZoomFactor;
			settings.fVerticalZoomFactor = dllSettings.fVerticalZoomFactor;
			settings.nPositionLineWidth = dllSettings.nPositionLineWidth;
			settings.nPositionLineDashStyle = (enumWaveformLineDashStyles)dllSettings.nPositionLineDashStyle;
			IntToColor(dllSettings.colorPositionLine, ref settings.colorPositionLine);
			settings.nPlaybackLineWidth = dllSettings.nPlaybackLineWidth;
			settings.nPlaybackLineDashStyle = (enumWaveformLineDashStyles)dllSettings.nPlaybackLineDashStyle;
			settings.bPlaybackLineVisible = (dllSettings.bPlaybackLineVisible == 1 ? true : false);
			IntToColor(dllSettings.colorPlaybackLine, ref settings.colorPlaybackLine);
			settings.nPositionLineHighCap = (enumLineCaps)dllSettings.nPositionLineHighCap;
			settings.nPositionLineLowCap = (enumLineCaps)dllSettings.nPositionLineLowCap;
			settings.nPositionLineDashCap = (enumLineDashCaps)dllSettings.nPositionLineDashCap;
			settings.nPositionLineTranspFactor = dllSettings.nPositionLineTranspFactor;
			settings.nPlaybackLineHighCap = (enumLineCaps)dllSettings.nPlaybackLineHighCap;
			settings.nPlaybackLineLowCap = (enumLineCaps)dllSettings.nPlaybackLineLowCap;
			settings.nPlaybackLineDashCap = (enumLineDashCaps)dllSettings.nPlaybackLineDashCap;
			settings.nPlaybackLineTranspFactor = dllSettings.nPlaybackLineTranspFactor;
			settings.bVerticalLinesOnTimeRuler = (dllSettings.bVerticalLinesOnTimeRuler == 1 ? true : false);
			settings.bAutoRefresh = (dllSettings.bAutoRefresh == 1 ? true : false);

			return m_errorLast;
		}

        /// <summary>
        /// Every field is sent, so fields the caller did not fill overwrite the engine's current
        /// values with their defaults. Flags are sent as a short 1 or 0, and empty colors as -1.
        /// </summary>
        public enumWanErrorCodes SettingsGeneralSet(WANALYZER_GENERAL_SETTINGS settings)
		{
			var dllSettings = new WavRenvatecEngWrapper.WANALYZER_GENERAL_SETTINGS_DLL();

			dllSettings.bAppearance3d = (settings.bAppearance3d == true ? (short)1 : (short)0);
			dllSettings.nResolution = (int)settings.nResolution;
			dllSettings.fHorizontalZoomFactor = settings.fHorizontalZoomFactor; 
			dllSettings.fVerticalZoomFactor = settings.fVerticalZoomFactor;
			dllSettings.nPositionLineWidth = settings.nPositionLineWidth;
			dllSettings.nPositionLineDashStyle = (int) settings.nPositionLineDashStyle;
			dllSettings.colorPositionLine = ColorToInt(settings.colorPositionLine);
			dllSettings.bPlaybackLineVisible = settings.bPlaybackLineVisible == true ? (short)1 : (short)0;
			dllSettings.nPlaybackLineWidth = settings.nPlaybackLineWidth; 
			dllSettings.nPlaybackLineDashStyle = (int) settings.nPlaybackLineDashStyle;
			dllSettings.colorPlaybackLine = ColorToInt(settings.colorPlaybackLine);
			dllSettings.nPositionLineHighCap = (int)settings.nPositionLineHighCap;
			dllSettings.nPositionLineLowCap = (int)settings.nPositionLineLowCap;
			dllSettings.nPositionLineDashCap = (int)settings.nPositionLineDashCap;
			dllSettings.nPositionLineTranspFactor = settings.nPositionLineTranspFactor;
			dllSettings.nPlaybackLineHighCap = (int)settings.nPlaybackLineHighCap;
			dllSettings.nPlaybackLineLowCap = (int)settings.nPlaybackLineLowCap;
			dllSettings.nPlaybackLineDashCap = (int)settings.nPlaybackLineDashCap;
			dllSettings.nPlaybackLineTranspFactor = settings.nPlaybackLineTranspFactor;
			dllSettings.bVerticalLinesOnTimeRuler = settings.bVerticalLinesOnTimeRuler == true ? (short)1 : (short)0;
			dllSettings.bAutoRefresh = settings.bAutoRefresh == true ? (short)1 : (short)0;

            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerSetGeneralSettings(m_nWaveAnalyzerUniqueId, ref dllSettings);

            return m_errorLast;
		}

        /// <summary>
        /// Same unpacking rules as SettingsGeneralGet, for the scrollbar settings.
        /// </summary>
        public enumWanErrorCodes SettingsScrollbarsGet(ref WANALYZER_SCROLLBARS_SETTINGS settings)
		{
            var dllSettings = new WavRenvatecEngWrapper.WANALYZER_SCROLLBARS_SETTINGS_DLL();

            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGetScrollbarsSettings(m_nWaveAnalyzerUniqueId,
                ref dllSettings);

            if (m_errorLast != enumWanErrorCodes.ERR_WAN_NOERROR)
                return m_errorLast;

			settings.nHeightInPixels = dllSettings.nHeightInPixels;
			settings.nType = (enumWaveScrollbarType)dllSettings.nType;
			settings.nGraphicItemsMask = (enumGraphicItemMaskValues) dllSettings.nGraphicItemsMask;
			settings.bVisibleTop = (dllSettings.bVisibleTop == 1 ? true : false);
			settings.bVisibleBottom = (dllSettings.bVisibleBottom == 1 ? true : false);
			IntToColor(dllSettings.colorBackground, ref settings.colorBackground);
			IntToColor(dllSettings.colorThumb, ref settings.colorThumb);
			IntToColor(dllSettings.colorVisibleRange, ref settings.colorVisibleRange);
			settings.nVisibleRangeType = (enumScrollbarWaveVisibleRangeType)dllSettings.nVisibleRangeType;
			settings.nVisibleRangeTranspGlassFactor = dllSettings.nVisibleRangeTranspGlassFactor;
			settings.nVisibleRangeLinesWidth = dllSettings.nVisibleRangeLinesWidth;
			settings.nTransparentGlassType = (enumTranspGlassType)dllSettings.nTransparentGlassType;
			settings.nTransparentGlassPos3D = dllSettings.nTransparentGlassPos3D;
			settings.bTransparentGlassInvert3D = (dllSettings.bTransparentGlassInvert3D == 1 ? true : false);
	
			return m_errorLast;
		}

        /// <summary>
        /// Sends every scrollbar field; the graphic-items mask is passed as an int.
        /// </summary>
        public enumWanErrorCodes SettingsScrollbarsSet(WANALYZER_SCROLLBARS_SETTINGS settings)
		{
            var dllSettings = new WavRenvatecEngWrapper.WANALYZER_SCROLLBARS_SETTINGS_DLL();

			dllSettings.nHeightInPixels = settings.nHeightInPixels;
			dllSettings.nType = (int)settings.nType;
			dllSettings.nGraphicItemsMask = (int)settings.nGraphicItemsMask;
			dllSettings.bVisibleTop = (settings.bVisibleTop == true ? (short)1 : (short)0);
			dllSettings.bVisibleBottom = (settings.bVisibleBottom == true ? (short)1 : (short)0);
			dllSettings.colorBackground = ColorToInt(settings.colorBackground);
			dllSettings.colorThumb = ColorToInt(settings.colorThumb);
			dllSettings.colorVisibleRange = ColorToInt(settings.colorVisibleRange);
			dllSettings.nVisibleRangeType = (int)settings.nVisibleRangeType;
			dllSettings.nVisibleRangeTranspGlassFactor = settings.nVisibleRangeTranspGlassFactor;
			dllSettings.nVisibleRangeLinesWidth = settings.nVisibleRangeLinesWidth;
			dllSettings.nTransparentGlassType = (int)settings.nTransparentGlassType;
			dllSettings.nTransparentGlassPos3D = settings.nTransparentGlassPos3D;
			dllSettings.bTransparentGlassInvert3D = (settings.bTransparentGlassInvert3D == true ? (short)1 : (short)0);

            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerSetScrollbarsSettings(m_nWaveAnalyzerUniqueId,
                            ref dllSettings);

		    return m_errorLast;
		}

        /// <summary>
        /// The face name goes into a 256-character buffer whose size the engine can update. The
        /// font is rebuilt the same way as in GraphicItemBuddyTextGet, and on failure neither
        /// output is changed.
        /// </summary>
        public enumWanErrorCodes SettingsRulersGet(ref WANALYZER_RULERS_SETTINGS settings, ref Font fontText)
        {
            int nMaxTcharsFontName = 256;
            var fontNameBuf = new char[nMaxTcharsFontName];

			var dllSettings = new WavRenvatecEngWrapper.WANALYZER_RULERS_SETTINGS_DLL();
			var logFontAdj = new WavRenvatecEngWrapper.ADJ_LOGFONT_DLL();

			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGetRulersSettings(m_nWaveAnalyzerUniqueId,
				ref dllSettings, ref logFontAdj, fontNameBuf, ref nMaxTcharsFontName);

		    if (m_errorLast != enumWanErrorCodes.ERR_WAN_NOERROR)
			    return m_errorLast;

			settings.nAmplitudeScale = (enumVolumeScales)dllSettings.nAmplitudeScale;
			settings.bVisibleLeft = (dllSettings.bVisibleLeft == 1 ? true : false);
			settings.bTicksLeft = (dllSettings.bTicksLeft == 1 ? true : false);
			settings.bVisibleRight = (dllSettings.bVisibleRight == 1 ? true : false);
			settings.bTicksRight = (dllSettings.bTicksRight == 1 ? true : false);
			settings.bVisibleTop = (dllSettings.bVisibleTop == 1 ? true : false);
			settings.bTicksTop = (dllSettings.bTicksTop == 1 ? true : false);
			settings.bVisibleBottom = (dllSettings.bVisibleBottom == 1 ? true : false);
			settings.bTicksBottom = (dllSettings.bTicksBottom == 1 ? true : false);
			IntToColor(dllSettings.colorBackground, ref settings.colorBackground);
			IntToColor(dllSettings.colorTicks, ref settings.colorTicks);
			IntToColor(dllSettings.colorText, ref settings.colorText);
			settings.nTopRulerHeightInPix = dllSettings.nTopRulerHeightInPix;
			settings.nBottomRulerHeightInPix = dllSettings.nBottomRulerHeightInPix;
			settings.nVertRulerWidthInPix = dllSettings.nVertRulerWidthInPix;
			settings.fTimeTicksFrequencyInPix = dllSettings.fTimeTicksFrequencyInPix;

            LOGFONT lf = new LOGFONT();
            lf.lfHeight = logFontAdj.lfHeight;
            lf.lfWidth = logFontAdj.lfWidth;
            lf.lfEscapement = logFontAdj.lfEscapement;
            lf.lfOrientation = logFontAdj.lfOrientation;
            lf.lfWeight = logFontAdj.lfWeight;
            lf.lfItalic = logFontAdj.lfItalic;
            lf.lfUnderline = logFontAdj.lfUnderline;
            lf.lfStrikeOut = logFontAdj.lfStrikeOut;
            lf.lfCharSet = logFontAdj.lfCharSet;
            lf.lfOutPrecision = logFontAdj.lfOutPrecision;
            lf.lfClipPrecision = logFontAdj.lfClipPrecision;
            lf.lfQuality = logFontAdj.lfQuality;
            lf.lfPitchAndFamily = logFontAdj.lfPitchAndFamily;
            lf.lfFaceName = new string(fontNameBuf);
            lf.lfFaceName = lf.lfFaceName.Trim();

            fontText = LOGFONT.ToFont(lf);

            return m_errorLast;
		}

        /// <summary>
        /// ToHfont creates a GDI font handle, which is passed to the engine as an int; this method
        /// does not release it.
        /// </summary>
        public enumWanErrorCodes SettingsRulersSet(WANALYZER_RULERS_SETTINGS settings, Font fontText)
		{
			var dllSettings = new WavRenvatecEngWrapper.WANALYZER_RULERS_SETTINGS_DLL();

			dllSettings.nAmplitudeScale = (int)settings.nAmplitudeScale;
			dllSettings.bVisibleLeft = (settings.bVisibleLeft == true ? (short)1 : (short)0);
			dllSettings.bTicksLeft = (settings.bTicksLeft == true ? (short)1 : (short)0);
			dllSettings.bVisibleRight = (settings.bVisibleRight == true ? (short)1 : (short)0);
			dllSettings.bTicksRight = (settings.bTicksRight == true ? (short)1 : (short)0);
			dllSettings.bVisibleTop = (settings.bVisibleTop == true ? (short)1 : (short)0);
			dllSettings.bTicksTop = (settings.bTicksTop == true ? (short)1 : (short)0);
			dllSettings.bVisibleBottom = (settings.bVisibleBottom == true ? (short)1 : (short)0);
			dllSettings.bTicksBottom = (settings.bTicksBottom == true ? (short)1 : (short)0);
			dllSettings.colorBackground = ColorToInt(settings.colorBackground);
			dllSettings.colorTicks = ColorToInt(settings.colorTicks);
			dllSettings.colorText = ColorToInt(settings.colorText);
			dllSettings.nTopRulerHeightInPix = settings.nTopRulerHeightInPix;
			dllSettings.nBottomRulerHeightInPix = settings.nBottomRulerHeightInPix;
			dllSettings.nVertRulerWidthInPix = settings.nVertRulerWidthInPix;
			dllSettings.fTimeTicksFrequencyInPix = settings.fTimeTicksFrequencyInPix;

			var hFont = fontText.ToHfont();

			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerSetRulersSettings(
                                m_nWaveAnalyzerUniqueId, ref dllSettings, (int)hFont);

            return m_errorLast;
		}

        /// <summary>
        /// Same unpacking rules as the other settings getters, for the waveform settings.
        /// </summary>
        public enumWanErrorCodes SettingsWaveGet(ref WANALYZER_WAVEFORM_SETTINGS settings)
		{
            var dllSettings = new WavRenvatecEngWrapper.WANALYZER_WAVEFORM_SETTINGS_DLL();

            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGetWaveSettings(
                m_nWaveAnalyzerUniqueId, ref dllSettings);

            if (m_errorLast != enumWanErrorCodes.ERR_WAN_NOERROR)
                return m_errorLast;

			settings.nStereoVisualizationMode = (enumWaveformStereoModes)dllSettings.nStereoVisualizationMode;
			IntToColor(dllSettings.colorWaveLinePeak, ref settings.colorWaveLinePeak);
			IntToColor(dllSettings.colorWaveLineCenter, ref settings.colorWaveLineCenter);
			settings.nWaveLineIntensityFactor = dllSettings.nWaveLineIntensityFactor;
			IntToColor(dllSettings.colorWaveBackground, ref settings.colorWaveBackground);
			settings.bUseHalfColorsForPeaks = (dllSettings.bUseHalfColorsForPeaks == 1 ? true : false);
			settings.nSelectionMode = (enumWaveformSelectionMode)dllSettings.nSelectionMode;
			IntToColor(dllSettings.colorWaveLineSelPeak, ref settings.colorWaveLineSelPeak);
			IntToColor(dllSettings.colorWaveLineSelCenter, ref settings.colorWaveLineSelCenter);
			IntToColor(dllSettings.colorWaveSelBackground, ref settings.colorWaveSelBackground);
			IntToColor(dllSettings.colorTransparentGlass, ref settings.colorTransparentGlass);
			settings.nTransparentGlassFactor = dllSettings.nTransparentGlassFactor;
			IntToColor(dllSettings.colorVolumeLevelLine, ref settings.colorVolumeLevelLine);
			IntToColor(dllSettings.colorTimeLine, ref settings.colorTimeLine);
			settings.nTransparentGlassType = (enumTranspGlassType)dllSettings.nTransparentGlassType;
			settings.nTransparentGlassPos3D = dllSettings.nTransparentGlassPos3D;
			settings.bTransparentGlassInvert3D = (dllSettings.bTransparentGlassInvert3D == 1 ? true : false);
			settings.bDrawLinesOverWave = (dllSettings.bDrawLinesOverWave == 1 ? true : false);

            return m_errorLast;
		}

        public enumWanErrorCodes SettingsWaveSet(WANALYZER_WAVEFORM_SETTINGS settings)
		{
			var dllSettings = new WavRenvatecEngWrapper.WANALYZER_WAVEFORM_SETTINGS_DLL();

			dllSettings.nStereoVisualizationMode = (int)settings.nStereoVisualizationMode;
			dllSettings.colorWaveLinePeak = ColorToInt(settings.colorWaveLinePeak);
			dllSettings.colorWaveLineCenter = ColorToInt(settings.colorWaveLineCenter);
			dllSettings.nWaveLineIntensityFactor = settings.nWaveLineIntensityFactor;
			dllSettings.colorWaveBackground = ColorToInt(settings.colorWaveBackground);
			dllSettings.bUseHalfColorsForPeaks = (settings.bUseHalfColorsForPeaks == true ? (short)1 : (short)0);
			// The selection mode is narrowed to short, while the other enums in this struct are
			// sent as ints.
			dllSettings.nSelectionMode = (short)settings.nSelectionMode;
			dllSettings.colorWaveLineSelPeak = ColorToInt(settings.colorWaveLineSelPeak);
			dllSettings.colorWaveLineSelCenter = ColorToInt(settings.colorWaveLineSelCenter);
			dllSettings.colorWaveSelBackground= ColorToInt(settings.colorWaveSelBackground);
			dllSettings.colorTransparentGlass = ColorToInt(settings.colorTransparentGlass);
			dllSettings.nTransparentGlassFactor = settings.nTransparentGlassFactor;
			dllSettings.colorVolumeLevelLine = ColorToInt(settings.colorVolumeLevelLine);
			dllSettings.colorTimeLine = ColorToInt(settings.colorTimeLine);
			dllSettings.nTransparentGlassType = (int)settings.nTransparentGlassType;
			dllSettings.nTransparentGlassPos3D = settings.nTransparentGlassPos3D;
			dllSettings.bTransparentGlassInvert3D = (settings.bTransparentGlassInvert3D == true ? (short)1 : (short)0);
			dllSettings.bDrawLinesOverWave = (settings.bDrawLinesOverWave == true ? (short)1 : (short)0);

            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerSetWaveSettings(m_nWaveAnalyzerUniqueId,
                ref dllSettings);

		    return m_errorLast;
		}

        /// <summary>
        /// File-based counterpart of the Settings property. Neither SettingsSave nor SettingsLoad
        /// updates m_strSettings.
        /// </summary>
        public enumWanErrorCodes SettingsSave(string strPathname)
		{
            strPathname = CheckUnicodePathname(strPathname, true);

            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerSaveSettings(m_nWaveAnalyzerUniqueId, strPathname);

            return m_errorLast;
		}

		/// <summary>
		/// The settings path is converted without creating a file before the engine loads it.
		/// </summary>
		public enumWanErrorCodes SettingsLoad(string strPathname)
		{
            strPathname = CheckUnicodePathname(strPathname, false);

            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerLoadSettings(m_nWaveAnalyzerUniqueId,
                                strPathname);

            return m_errorLast;
		}

        /// <summary>
        /// Sends the whole stream content; m_strSettings is not updated.
        /// </summary>
        public enumWanErrorCodes SettingsLoadFromMemory(System.IO.MemoryStream ms)
		{
            byte[] buf = ms.ToArray();
            int cbsize = (int) ms.Length;

            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerLoadSettingsFromBuffer(m_nWaveAnalyzerUniqueId, 
                    buf, cbsize);

            return m_errorLast;
		}

		/// <summary>
		/// Loads the text into the engine and keeps the result code. m_strSettings is not updated,
		/// unlike assigning Settings.
		/// </summary>
		public enumWanErrorCodes SettingsLoadFromString(string strSetting)
		{
            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerLoadSettingsFromString(m_nWaveAnalyzerUniqueId,
                strSetting);

            return m_errorLast;
		}

        /// <summary>
        /// Resets only the engine's settings. m_strSettings is kept, so a later
        /// InitWaveformAnalyzer loads the stored text again.
        /// </summary>
        public enumWanErrorCodes SettingsReset()
		{
            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerResetSettings(m_nWaveAnalyzerUniqueId);

            return m_errorLast;
		}

		/// <summary>
		/// The peaks file is created first, because bForSave is true.
		/// </summary>
		public enumWanErrorCodes PeaksSave(string strPathname)
		{
            strPathname = CheckUnicodePathname(strPathname, true);

            m_errorLast = (enumWanErrorCodes)WAV.SoundWaveformPeaksSave(m_nWaveAnalyzerUniqueId, strPathname);

            return m_errorLast;
		}

        /// <summary>
        /// The path is converted without creating a file before the engine loads the peaks.
        /// </summary>
        public enumWanErrorCodes PeaksLoad(string strPathname)
		{
            strPathname = CheckUnicodePathname(strPathname, false);

            m_errorLast = (enumWanErrorCodes)WAV.SoundWaveformPeaksLoad(m_nWaveAnalyzerUniqueId, strPathname);

            return m_errorLast;
		}

		/// <summary>
		/// Same duration query that the analysis-stop handler uses to compute fPeakDurationInMs.
		/// </summary>
		public enumWanErrorCodes GetAnalyzedSoundDuration(ref int nDuration)
		{
            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGetSoundDurationMs(m_nWaveAnalyzerUniqueId, 
                ref nDuration);

            return m_errorLast;
		}

        public string FromMsToFormattedTime(double fTimeInMs, bool bShowHour, bool bShowMs,
                string strHourSeparator, string strMsSeparator, int nNumberOfMsDigits)
        {
            // The shared 1024-character szBuffer is reused here and in GetSupportedRawModeDesc.
            // The string is the text before the terminator, trimmed.
            int result = WAV.GetFormattedTimeFloat(fTimeInMs, szBuffer, 1024,
                bShowHour, bShowMs, strHourSeparator, strMsSeparator, (short)nNumberOfMsDigits);

            // A result of 0 is success; any other value is stored as the error code and "" is
            // returned.
            if (result == 0)
            {
                m_errorLast = enumWanErrorCodes.ERR_WAN_NOERROR;
                var str = new string(szBuffer).Split('\0')[0];
                return str.Trim();
            }

            m_errorLast = (enumWanErrorCodes)result;
            return "";
        }

        /// <summary>
        /// The count comes back through nRawModesCount. This query takes no analyzer ID.
        /// </summary>
        public enumWanErrorCodes GetSupportedRawModesCount(ref int nRawModesCount)
		{
            m_errorLast = (enumWanErrorCodes)WAV.GetRawModesCount(ref nRawModesCount);

            return m_errorLast;
		}

        /// <summary>
        /// Fills the shared szBuffer; the description is the text before the first '\0', trimmed.
        /// On failure "" is returned with the code in LastError.
        /// </summary>
        public string GetSupportedRawModeDesc(int nRawModeIndex)
        {
            int result = WAV.GetRawModeDesc(nRawModeIndex, szBuffer, 1024);
            if (result == 0)
            {
                m_errorLast = enumWanErrorCodes.ERR_WAN_NOERROR;
                var str = new string(szBuffer).Split('\0')[0];
                return str.Trim();
            }

            m_errorLast = (enumWanErrorCodes)result;
            return "";
        }

		/// <summary>
		/// The position is passed to the engine unchanged.
		/// </summary>
		public enumWanErrorCodes PlaybackPositionSet(int nPosition)
		{
            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerCurrentPlaybackPosSet(m_nWaveAnalyzerUniqueId,
                nPosition);

            return m_errorLast;
		}

		/// <summary>
		/// WndProc reads the same value when the scroller is scrolled by hand.
		/// </summary>
		public enumWanErrorCodes PlaybackPositionGet(ref int nPosition)
		{
            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerCurrentPlaybackPosGet(m_nWaveAnalyzerUniqueId, 
                ref nPosition);

            return m_errorLast;
		}

		/// <summary>
		/// Asks the engine to analyze this analyzer's last session again; the return is only the
		/// engine's result code.
		/// </summary>
		public enumWanErrorCodes AnalyzeLastSessionAgain()
		{
			m_errorLast = (enumWanErrorCodes)WAV.AnalyzeAgainLastSession(m_nWaveAnalyzerUniqueId);

			return m_errorLast;
		}

		/// <summary>
		/// The source analyzer is identified by its window handle, cast to int.
		/// </summary>
		public enumWanErrorCodes SoundAnalysisCopyFromOtherInstance(IntPtr hWndSourceInstance)
		{
			m_errorLast = (enumWanErrorCodes)WAV.SoundAnalysisCopy(m_nWaveAnalyzerUniqueId,
				(int)hWndSourceInstance);

			return m_errorLast;
		}

        /// <summary>
        /// The delegate is passed to the engine for this analyzer.
        /// </summary>
        public enumWanErrorCodes SetCustomPaintFunction(DrawCallbackFunction pFunction)
		{
            m_errorLast = (enumWanErrorCodes)WAV.SetCustomPaintFunction(m_nWaveAnalyzerUniqueId, pFunction);

            return m_errorLast;
		}

        /// <summary>
        /// The flag is passed to the engine unchanged.
        /// </summary>
        public enumWanErrorCodes EnableAutoWaveAnalysisOnLoad(bool bEnable)
		{
            m_errorLast = (enumWanErrorCodes)WAV.AutoWaveAnalysisOnLoadEnable(m_nWaveAnalyzerUniqueId, bEnable);

            return m_errorLast;
		}

        /// <summary>
        /// The offset in milliseconds is passed to the engine for the time rulers.
        /// </summary>
        public enumWanErrorCodes SettingsRulersTimeOffsetSet(int nTimeOffsetInMs)
		{
            m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerTimeRulersOffsetSet(m_nWaveAnalyzerUniqueId, nTimeOffsetInMs);

            return m_errorLast;
		}

        /// <summary>
        /// Passes the start and end times in milliseconds for later file analysis on this analyzer.
        /// </summary>
        public enumWanErrorCodes AnalyzeSoundFromFileRangeSet(int nStartPositionInMs, int nEndPositionInMs)
		{
            m_errorLast = (enumWanErrorCodes)WAV.AnalyzeSoundFromFileRangeSet(m_nWaveAnalyzerUniqueId, 
                    nStartPositionInMs, nEndPositionInMs);

            return m_errorLast;
		}
    }
}
