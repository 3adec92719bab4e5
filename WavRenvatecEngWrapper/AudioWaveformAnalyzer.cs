using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Text;
using System.Windows.Forms;


using AudioWaveformAnalyzer;

namespace WavRenvatecEngWrapper
{
	/// <summary>
	/// Collection of callbacks 
	/// </summary>
	enum wanMessages 
	{ 
		UM_SET_LAST_ERROR = 0x465,
		UM_WAVE_ANALYSIS_START,
		UM_WAVE_ANALYSIS_PERC,
		UM_WAVE_ANALYSIS_STOP,
		UM_WAVEANALYZER_SELECTION,
		UM_WAVEANALYZER_RANGE,
		UM_WAVEANALYZER_WIDTH,
		UM_WAVEANALYZER_MOUSE_ACTION,
		UM_WAVEANALYZER_LINE_MOVED,
		UM_WAVEANALYZER_PAINT_DONE,
		UM_WAVEANALYZER_LINE_MOVE_BEGIN,
		UM_WAVEANALYZER_LINE_MOVE_END,
		UM_WAVEANALYZER_LINE_REACHED,
		UM_WAVESCROLLER_MOUSE_ACTION,
		UM_WAVESCROLLER_MANUAL_SCROLL,
		UM_WAVEANALYZER_HORZLINE_REACHED,
		UM_WAVEANALYZER_HORZLINE_LEAVED,
		UM_WAVEANALYZER_WAVERANGE_REACHED,
		UM_WAVEANALYZER_WAVERANGE_LEAVED,
		UM_WAVEANALYZER_HORZLINE_MOVE_BEGIN,
		UM_WAVEANALYZER_HORZLINE_MOVED,
		UM_WAVEANALYZER_HORZLINE_MOVE_END,
		UM_WAVEANALYZER_GRAPHITEM_CLICK,
		UM_WAVEANALYZER_GRAPHITEM_DBLCLICK,
		UM_AUDIO_EXTRACT_START,
		UM_AUDIO_EXTRACT_PERC,
		UM_AUDIO_EXTRACT_DONE
	};

	/// <summary>
	/// WaveformAnalyzer control.
	/// </summary>
	[System.ComponentModel.ToolboxItem(true)]   
	[ToolboxBitmapAttribute("C:\\Developments_2013\\AudioWaveformAnalyzer\\AudioWaveformAnalyzer.bmp")]
	[Editor(typeof(ControlEditor.Ctl3dControlEditor), typeof(ComponentEditor))]
	[Designer(typeof(DesignTime))] 
	public partial class   AudioWaveformAnalyzer : System.Windows.Forms.UserControl
	{
		private bool m_bInitialized = false;
		internal int m_nWaveAnalyzerUniqueId = -1;
		//waveformscroller control handling.
		public WaveformScroller DisplayWaveformScroller;
		//parameters
		internal WavRenvatecEngWrapper.wavWrapper WAV=null;
		internal string m_strSettings="";
		internal char[] szBuffer = new char[1024];
		//
		internal enumWanErrorCodes m_errorLast = enumWanErrorCodes.ERR_WAN_NOERROR;

		public AudioWaveformAnalyzer()
		{
			//do not place any code before 
			InitializeComponent();
			if(IntPtr.Size == 8) WAV = new WavRenvatecEngWrapper.Wavx64();
		    else WAV = new WavRenvatecEngWrapper.Wavx86();
			//
			m_nWaveAnalyzerUniqueId = -1;
			//
			m_bInitialized=false;
			m_errorLast = enumWanErrorCodes.ERR_WAN_NOERROR;
            //
            DisplayWaveformScroller = new WaveformScroller();
		}

		/// <summary>
		///  The overrides of Dispose we use to clean up the waveanalyzer.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void  Dispose( bool disposing )
		{
			if (m_bInitialized)
			{
				WAV.WaveformAnalyzerDestroy (m_nWaveAnalyzerUniqueId);
				m_bInitialized = false;
				WAV.DotNetExit();
				m_errorLast=enumWanErrorCodes.ERR_WAN_NOERROR;
			}
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region  	WaveAnalyzer events triggered. 

		public delegate void EventHandler(object sender, System.EventArgs e);
		public event EventHandler WaveAnalysisStart;
		public class WaveAnalysisPercEventArgs: System.EventArgs
		{
			public short nPercentage;
		}
		public delegate void WaveAnalysisPercEventHandler(object sender, WaveAnalysisPercEventArgs e);
		public event WaveAnalysisPercEventHandler WaveAnalysisPerc;
		public class WaveAnalysisDoneEventArgs : System.EventArgs 
		{
			public int nTotalPeaksDetected;
			public float fPeakDurationInMs;
			public int nMaxPeakLeft;
			public int nMaxPeakRight;
		}
		public delegate void WaveAnalysisDoneEventHandler(object sender, WaveAnalysisDoneEventArgs e);
		public event WaveAnalysisDoneEventHandler WaveAnalysisDone;
		public class WaveAnalyzerSelectionChangeEventArgs : System.EventArgs 
		{
			public bool  bSelectionAvailable;
			public int nBeginPosInMs; 
			public int nEndPosInMs;
		}
		public delegate void WaveAnalyzerSelectionChangeEventHandler(object sender, WaveAnalyzerSelectionChangeEventArgs e);
		public event WaveAnalyzerSelectionChangeEventHandler WaveAnalyzerSelectionChange;
		public class WaveAnalyzerDisplayRangeChangeEventArgs : System.EventArgs 
		{
			public int nBeginPosInMs; 
			public int nEndPosInMs;
		}
		public delegate void WaveAnalyzerDisplayRangeChangeEventHandler(object sender, WaveAnalyzerDisplayRangeChangeEventArgs e);
		public event WaveAnalyzerDisplayRangeChangeEventHandler WaveAnalyzerDisplayRangeChange;
		public class WaveAnalyzerDisplayWidthChangeEventArgs : System.EventArgs 
		{
			public int nWidthInMs; 
			public int nWidthInPixels;
		}
		public delegate void WaveAnalyzerDisplayWidthChangeEventHandler(object sender, WaveAnalyzerDisplayWidthChangeEventArgs e);
		public event WaveAnalyzerDisplayWidthChangeEventHandler WaveAnalyzerDisplayWidthChange;
		public class WaveAnalyzerMouseNotificationEventArgs : System.EventArgs 
		{
			public enumMouseActions nAction;
			public uint nFlags;
			public int xPos;
			public int yPos;
			public int nPressPosInPix;
			public int nPressPosInMs;
		}
		public delegate void WaveAnalyzerMouseNotificationEventHandler(object sender, WaveAnalyzerMouseNotificationEventArgs e); 
		public event WaveAnalyzerMouseNotificationEventHandler WaveAnalyzerMouseNotification;
		public class WaveAnalyzerLineMovedEventArgs : WaveAnalyzerLineEventArgs
		{
			public bool bMovedByCode;
		}
		public delegate void WaveAnalyzerLineMoveBeginEventHandler(object sender, WaveAnalyzerLineEventArgs e); 
		public event WaveAnalyzerLineMoveBeginEventHandler WaveAnalyzerLineMoveBegin;
		public class WaveAnalyzerLineMovingEventArgs : WaveAnalyzerLineEventArgs
		{
			public bool bMovedByCode;
		}
		public delegate void WaveAnalyzerLineMovingEventHandler(object sender, WaveAnalyzerLineMovingEventArgs e); 
		public event WaveAnalyzerLineMovingEventHandler WaveAnalyzerLineMoving;
        public class WaveAnalyzerLineEventArgs : System.EventArgs 
        {
            public short nUniqueID; 
            public int nPosInMs;
        }
		public delegate void WaveAnalyzerLineMoveEndEventHandler(object sender, WaveAnalyzerLineEventArgs e); 
		public event WaveAnalyzerLineMoveEndEventHandler WaveAnalyzerLineMoveEnd;
		public delegate void WaveAnalyzerLineReachedEventHandler(object sender, WaveAnalyzerLineEventArgs e); 
		public event WaveAnalyzerLineReachedEventHandler WaveAnalyzerLineReached;
        public class WaveAnalyzerHorzLineEventArgs : System.EventArgs 
        {
            public short nUniqueID; 
            public int nStartPosInMs;
            public int nEndPosInMs;
            public int nVertPosInPerc;
        }
        public class WaveAnalyzerWaveRangeEventArgs : System.EventArgs
        {
            public short nUniqueID;
            public int nStartPosInMs;
            public int nEndPosInMs;
        }
		public class WaveAnalyzerHorzLineMovingEventArgs : WaveAnalyzerHorzLineEventArgs
		{
			public bool bMovedByCode;
		}
		public delegate void WaveAnalyzerHorzLineMoveBeginEventHandler(object sender, WaveAnalyzerHorzLineEventArgs e); 
		public event WaveAnalyzerHorzLineMoveBeginEventHandler WaveAnalyzerHorzLineMoveBegin;
		public delegate void WaveAnalyzerHorzLineMovingEventHandler(object sender, WaveAnalyzerHorzLineMovingEventArgs e); 
		public event WaveAnalyzerHorzLineMovingEventHandler WaveAnalyzerHorzLineMoving;
		public delegate void WaveAnalyzerHorzLineMoveEndEventHandler(object sender, WaveAnalyzerHorzLineEventArgs e); 
		public event WaveAnalyzerHorzLineMoveEndEventHandler WaveAnalyzerHorzLineMoveEnd;
		public delegate void WaveAnalyzerHorzLineReachedEventHandler(object sender, WaveAnalyzerHorzLineEventArgs e);
		public event WaveAnalyzerHorzLineReachedEventHandler WaveAnalyzerHorzLineReached;
		public delegate void WaveAnalyzerHorzLineLeavedEventHandler(object sender, WaveAnalyzerHorzLineEventArgs e);
		public event WaveAnalyzerHorzLineLeavedEventHandler WaveAnalyzerHorzLineLeaved;
		public delegate void WaveAnalyzerWaveRangeLeavedEventHandler(object sender, WaveAnalyzerWaveRangeEventArgs e);
		public event WaveAnalyzerWaveRangeReachedEventHandler WaveAnalyzerWaveRangeReached;
		public delegate void WaveAnalyzerWaveRangeReachedEventHandler(object sender, WaveAnalyzerWaveRangeEventArgs e);
		public event WaveAnalyzerWaveRangeLeavedEventHandler WaveAnalyzerWaveRangeLeaved;
		public class WaveAnalyzerPaintDoneEventArgs : System.EventArgs 
		{
			public IntPtr  hWnd;
		}
		public delegate void WaveAnalyzerPaintDoneEventHandler(object sender, WaveAnalyzerPaintDoneEventArgs e); 
		public event WaveAnalyzerPaintDoneEventHandler WaveAnalyzerPaintDone;
		public class WaveAnalyzerGraphItemClickEventArgs : System.EventArgs 
		{
			public enumMouseButtons nButton;
			public short nUniqueID;
			public enumGraphicItemType nGraphicItemType;
			public uint nFlags;
			public int xPos;
			public int yPos;	
		}
		public delegate void WaveAnalyzerGraphicItemClickEventHandler(object sender, WaveAnalyzerGraphItemClickEventArgs e); 
		public event WaveAnalyzerGraphicItemClickEventHandler WaveAnalyzerGraphicItemClick;
		public event WaveAnalyzerGraphicItemClickEventHandler WaveAnalyzerGraphicItemDblClick;
		//Extract audio from media file events
		public event EventHandler AudioExtractFromMediaFileStart;
		public class AudioExtractFromMediaFilePercEventArgs : System.EventArgs 
		{
			public short nPercentage;
		}
		public delegate void AudioExtractFromMediaFilePercEventHandler(object sender, AudioExtractFromMediaFilePercEventArgs e);
		public event AudioExtractFromMediaFilePercEventHandler AudioExtractFromMediaFilePerc;
		public class AudioExtractFromMediaFileDoneEventArgs : System.EventArgs 
		{
			public enumWanErrorCodes nResult; //ERR_WAN_NOERROR if result is OK 
		}
		public delegate void AudioExtractFromMediaFileDoneEventHandler(object sender, AudioExtractFromMediaFileDoneEventArgs e);
		public event AudioExtractFromMediaFileDoneEventHandler AudioExtractFromMediaFileDone;
		//WaveScroller events.
		public class WaveScrollerEventArgs : System.EventArgs 
		{
			public IntPtr hWndWaveformScroller; //Handle to the WaveformScroller control that have triggered the event.
		}
		public class WaveScrollerMabualScrollEventArgs : WaveScrollerEventArgs 
		{
			public int nNewPosInMs; 
		}
		public delegate void WaveScrollerManualScrollEventHandler(object sender, WaveScrollerMabualScrollEventArgs e); 
		public event WaveScrollerManualScrollEventHandler WaveScrollerManualScroll;
		public class WaveScrollerMouseNotificationEventArgs : WaveScrollerEventArgs
		{
			public enumMouseActions nAction;
			public uint nFlags;
			public int xPos;
			public int yPos;
			public int nPressPosInPix;
			public int nPressPosInMs;
		}
		public delegate void WaveScrollerMouseNotificationEventHandler(object sender, WaveScrollerMouseNotificationEventArgs e); 
		public event WaveScrollerMouseNotificationEventHandler WaveScrollerMouseNotification;

		#endregion

		/// <summary>
		/// We process DLL messages from here.
		/// The user can also assign events by using the delegates provided in this same file.
		/// </summary>
		/// <param name="m"></param>
		[PermissionSet(SecurityAction.Demand, Name="FullTrust")]
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			#region Window was reset by VS .net.

			// Native teardown is tied to the window going away at run time. The m_bInitialized
			// guard makes sure that only the first of WM_DESTROY, OnHandleDestroyed and Dispose
			// destroys the engine instance and calls DotNetExit.
			if (m.Msg == 0x0002 /*WM_DESTROY*/ && !DesignMode)  
			{
				if( m_bInitialized )  
				{
					WAV.WaveformAnalyzerDestroy (m_nWaveAnalyzerUniqueId);
					// The flag is cleared so that the later Dispose and OnHandleDestroyed paths
					// skip a second destroy of the same id.
					m_bInitialized = false;
					WAV.DotNetExit();
					m_errorLast = enumWanErrorCodes.ERR_WAN_NOERROR;
				}
			}

			#endregion

			#region Extract WPARAM and LPARAM

			int nwParam, nlParam;
			wanMessages wanMessage;

			if (IntPtr.Size == 8)
			{
				// On 64-bit the parameters are 64 bits wide. Shifting left then right by 32 keeps
				// only the low 32 bits, sign-extended, so the value matches what the 32-bit branch
				// reads. For example, 0x00000001_FFFFFFFF becomes 0xFFFFFFFF, which is -1 as an
				// int.
				nwParam = (int)(m.WParam.ToInt64()<<32>>32);
				nlParam = (int)(m.LParam.ToInt64()<<32>>32);
			}
			else
			{
				// On 32-bit the parameter already fits an int, so ToInt32 cannot overflow here.
				nwParam = m.WParam.ToInt32();
				nlParam = m.LParam.ToInt32();
			}

			// Any message number outside the wanMessages values still casts without error. Such a
			// message falls through to the default branch and reaches base.WndProc.
			wanMessage = (wanMessages)m.Msg;

			#endregion

			// Every engine notification handled here ends in break and is not passed to
			// base.WndProc. Only unknown messages reach the default window procedure.
			switch (wanMessage)
			{
				#region Mouse over and error managements.

				case wanMessages.UM_SET_LAST_ERROR:
					// The engine reports its own last error asynchronously through lParam. This
					// overwrites whatever the last wrapper call stored.
					m_errorLast=(enumWanErrorCodes)nlParam;
					break;

				#endregion

				#region Analyzing sound from file (or external source).

				case wanMessages.UM_WAVE_ANALYSIS_START:
					EventArgs ea0=new EventArgs();
					if (WaveAnalysisStart!=null) {	WaveAnalysisStart(this, ea0); }
					break;

				case wanMessages.UM_WAVE_ANALYSIS_PERC:
					WaveAnalysisPercEventArgs ea1=new WaveAnalysisPercEventArgs();
					ea1.nPercentage=	(short)nlParam;
					if (WaveAnalysisPerc!=null) { WaveAnalysisPerc(this, ea1); }
					break;
				
				case wanMessages.UM_WAVE_ANALYSIS_STOP:
					// wParam carries the analyzer id and lParam carries the number of peaks
					// produced by the finished analysis.
					WaveAnalysisDoneEventArgs ea2= new WaveAnalysisDoneEventArgs();
					int nTotalPeaks = nlParam;
					int nSoundDurationMax=0;
					// The duration lookup's result code is ignored. If the lookup fails,
					// nSoundDurationMax stays 0 and the per-peak duration is computed from 0.
					int nResult =WAV.WaveformAnalyzerGetSoundDurationMs(nwParam, ref nSoundDurationMax);
					// Average time covered by one peak. For example, 60000 ms over 12000 peaks
					// gives 5.0 ms per peak. With no peaks it is 0.
					float fPeakDuration = nTotalPeaks > 0 ? (float)nSoundDurationMax/nTotalPeaks : 0;
					//
					ea2.nTotalPeaksDetected = nTotalPeaks;
					ea2.fPeakDurationInMs = fPeakDuration;
					ea2.nTotalPeaksDetected = nTotalPeaks;
					ea2.fPeakDurationInMs = fPeakDuration;
					//Max peak.
					short nIdAnalyzer=(short)nwParam;
					// Max peaks are queried only when at least one peak exists. Otherwise
					// nMaxPeakLeft and nMaxPeakRight keep their default of 0.
					if (nTotalPeaks!=0)  WAV.GetSoundWaveformMaxPeaks(nIdAnalyzer, ref ea2.nMaxPeakLeft, ref ea2.nMaxPeakRight);
					if (WaveAnalysisDone!=null) { WaveAnalysisDone(this, ea2); }
					break;

				#endregion
		
				#region WaveformAnalyzer notifications.

				case wanMessages.UM_WAVEANALYZER_SELECTION:
					WaveAnalyzerSelectionChangeEventArgs ea3= new WaveAnalyzerSelectionChangeEventArgs();
					// wParam identifies the analyzer that raised the notification. It is truncated
					// to short because the engine's query calls take a short id.
					short nIdAnalyzer2 = (short)nwParam;
					enumWanErrorCodes nErrorSelection=(enumWanErrorCodes)WAV.WaveformAnalyzerGetSelection (nIdAnalyzer2, ref ea3.bSelectionAvailable, 
						ref ea3.nBeginPosInMs, ref ea3.nEndPosInMs);
					// If the engine cannot report the selection, no event is raised, so handlers
					// never see partially filled arguments.
					if (nErrorSelection!= enumWanErrorCodes.ERR_WAN_NOERROR) break;
					if (WaveAnalyzerSelectionChange!=null) { WaveAnalyzerSelectionChange(this, ea3); }
					break;

				case wanMessages.UM_WAVEANALYZER_RANGE:
					WaveAnalyzerDisplayRangeChangeEventArgs ea4= new WaveAnalyzerDisplayRangeChangeEventArgs();
					short nIdAnalyzer3 = (short)nwParam;
					enumWanErrorCodes nErrorRange=(enumWanErrorCodes)WAV.WaveformAnalyzerGetDisplayRange (nIdAnalyzer3, ref ea4.nBeginPosInMs, ref ea4.nEndPosInMs);
					// The display range event is suppressed when the range cannot be read back
					// from the engine.
					if (nErrorRange!= enumWanErrorCodes.ERR_WAN_NOERROR) break;
					if (WaveAnalyzerDisplayRangeChange!=null) { WaveAnalyzerDisplayRangeChange(this, ea4); }
					break;

				case wanMessages.UM_WAVEANALYZER_WIDTH:
					WaveAnalyzerDisplayWidthChangeEventArgs ea5= new WaveAnalyzerDisplayWidthChangeEventArgs();
					short nIdAnalyzer4 = (short)nwParam;
					enumWanErrorCodes nErrorWidth=(enumWanErrorCodes)WAV.WaveformAnalyzerGetDisplayWidth (nIdAnalyzer4, ref ea5.nWidthInMs, ref ea5.nWidthInPixels);
					// The width event fires only when both the width in ms and the width in pixels
					// were read back successfully.
					if (nErrorWidth!= enumWanErrorCodes.ERR_WAN_NOERROR) break;
					if (WaveAnalyzerDisplayWidthChange!=null) { WaveAnalyzerDisplayWidthChange(this, ea5); }
					break;

				case wanMessages.UM_WAVEANALYZER_MOUSE_ACTION:
					short nIdAnalyzerMouseAction = (short)nwParam;
					// lParam is an index or key that the engine uses to hand back the stored mouse
					// action description. It is passed through unchanged.
					int nTypes=nlParam;
					WavRenvatecEngWrapper.MOUSE_ACTION_DESC_2 actionDesc = new  WavRenvatecEngWrapper.MOUSE_ACTION_DESC_2();
					// The descriptor is a class instance that the engine fills in place. A failed
					// lookup drops the event.
					enumWanErrorCodes nErrorMouseAction=(enumWanErrorCodes)WAV.WaveformAnalyzerMouseActionGet2  (nIdAnalyzerMouseAction, nTypes, actionDesc);
					if (nErrorMouseAction!= enumWanErrorCodes.ERR_WAN_NOERROR) break;
					WaveAnalyzerMouseNotificationEventArgs ea6= new WaveAnalyzerMouseNotificationEventArgs();
					ea6.nAction = (enumMouseActions)actionDesc.nAction;
					ea6.nFlags = actionDesc.nFlags;
					ea6.xPos = actionDesc.xPos;
					ea6.yPos = actionDesc.yPos;				
					ea6.nPressPosInPix = actionDesc.nPressPosInPix;
					ea6.nPressPosInMs = actionDesc.nPressPosInMs;
					if (WaveAnalyzerMouseNotification!=null) { WaveAnalyzerMouseNotification(this, ea6); }
					break;

				case wanMessages.UM_WAVEANALYZER_LINE_MOVED:
					WaveAnalyzerLineMovedEventArgs ea7= new WaveAnalyzerLineMovedEventArgs();
					// The low 16 bits of lParam hold the line's unique id. For example, lParam
					// 0x00010005 gives id 5.
					ea7.nUniqueID= (short)(nlParam & 0x0000FFFF);
					// The high 16 bits hold a flag word. In the example 0x00010005 this is 1, so
					// the move is reported as made by code. The mask-and-shift on int gives a
					// non-negative value for the flag here.
					short nReserved = (short)((nlParam & 0xFFFF0000)>>16);
					ea7.bMovedByCode = false;
					// Only a positive high word counts as a code-driven move. Zero means the user
					// dragged the line.
					if (nReserved>0) ea7.bMovedByCode = true;
					// The position is read back from the engine rather than carried in the
					// message, because the message has no room left after the id and the flag.
					WAV.WaveformAnalyzerVerticalLineGetPosition ((short) nwParam, ea7.nUniqueID, ref ea7.nPosInMs);
					// The LINE_MOVED message is published through the WaveAnalyzerLineMoving event
					// with a Moving argument. The ea7 object only serves to build it.
					WaveAnalyzerLineMovingEventArgs ea7b= new WaveAnalyzerLineMovingEventArgs();
					ea7b.nUniqueID=ea7.nUniqueID;
					ea7b.bMovedByCode = ea7.bMovedByCode;
					ea7b.nPosInMs=ea7.nPosInMs;;
					if (WaveAnalyzerLineMoving!=null) { WaveAnalyzerLineMoving(this, ea7b); }
					break;

				case wanMessages.UM_WAVEANALYZER_PAINT_DONE:
					WaveAnalyzerPaintDoneEventArgs ea_6 = new WaveAnalyzerPaintDoneEventArgs();
					// lParam is taken as a window handle. Only the low 32 bits survive the earlier
					// truncation.
					ea_6.hWnd = (IntPtr)(nlParam);
					if (WaveAnalyzerPaintDone!=null) { WaveAnalyzerPaintDone(this, ea_6); }
					break;

				case wanMessages.UM_WAVEANALYZER_LINE_MOVE_BEGIN:
					WaveAnalyzerLineEventArgs ea8= new WaveAnalyzerLineEventArgs();
					// Only the id is packed in lParam for move-begin. No moved-by-code flag is
					// decoded for this message.
					ea8.nUniqueID= (short)(nlParam & 0x0000FFFF);
					WAV.WaveformAnalyzerVerticalLineGetPosition ((short) nwParam, ea8.nUniqueID, ref ea8.nPosInMs);
					if (WaveAnalyzerLineMoveBegin!=null) { WaveAnalyzerLineMoveBegin(this, ea8); }
					break;

				case wanMessages.UM_WAVEANALYZER_LINE_MOVE_END:
					WaveAnalyzerLineEventArgs ea9= new WaveAnalyzerLineEventArgs();
					// As with move-begin, the final position comes from the engine after the drag
					// ends.
					ea9.nUniqueID= (short)(nlParam & 0x0000FFFF);
					WAV.WaveformAnalyzerVerticalLineGetPosition ((short) nwParam, ea9.nUniqueID, ref ea9.nPosInMs);
					if (WaveAnalyzerLineMoveEnd!=null) { WaveAnalyzerLineMoveEnd(this, ea9); }
					break;

				case wanMessages.UM_WAVEANALYZER_LINE_REACHED:
					WaveAnalyzerLineEventArgs ea10= new WaveAnalyzerLineEventArgs();
					// The reached notification carries just the id. The position is looked up at
					// the moment the message is handled.
					ea10.nUniqueID= (short)(nlParam & 0x0000FFFF);
					WAV.WaveformAnalyzerVerticalLineGetPosition ((short) nwParam, ea10.nUniqueID, ref ea10.nPosInMs);
					if (WaveAnalyzerLineReached!=null) { WaveAnalyzerLineReached(this, ea10); }
					break;

				case wanMessages.UM_WAVEANALYZER_HORZLINE_REACHED:
					WaveAnalyzerHorzLineEventArgs ea13 = new WaveAnalyzerHorzLineEventArgs();
					// Horizontal lines have both a time span and a vertical position, so two
					// engine queries fill the arguments.
					ea13.nUniqueID = (short)(nlParam & 0x0000FFFF);
					WAV.WaveformAnalyzerGraphicItemPositionGet((short)nwParam, ea13.nUniqueID, ref ea13.nStartPosInMs, ref ea13.nEndPosInMs);
					// nVertPosInPerc is a percentage of the wave area height, as reported by the
					// engine.
					WAV.WaveformAnalyzerGraphicItemVertPositionGet((short)nwParam, ea13.nUniqueID, ref ea13.nVertPosInPerc);
					if (WaveAnalyzerHorzLineReached != null)
					{
						WaveAnalyzerHorzLineReached(this, ea13);
					}
					break;

				case wanMessages.UM_WAVEANALYZER_HORZLINE_LEAVED:
					WaveAnalyzerHorzLineEventArgs ea14 = new WaveAnalyzerHorzLineEventArgs();
					ea14.nUniqueID = (short)(nlParam & 0x0000FFFF);
					WAV.WaveformAnalyzerGraphicItemPositionGet((short)nwParam, ea14.nUniqueID, ref ea14.nStartPosInMs, ref ea14.nEndPosInMs);
					WAV.WaveformAnalyzerGraphicItemVertPositionGet((short)nwParam, ea14.nUniqueID, ref ea14.nVertPosInPerc);
					if (WaveAnalyzerHorzLineLeaved != null)
					{
						WaveAnalyzerHorzLineLeaved(this, ea14);
					}
					break;
				
				case wanMessages.UM_WAVEANALYZER_WAVERANGE_REACHED:
					WaveAnalyzerWaveRangeEventArgs ea15 = new WaveAnalyzerWaveRangeEventArgs();
					// Wave ranges have no vertical position, so only the horizontal span is
					// queried.
					ea15.nUniqueID = (short)(nlParam & 0x0000FFFF);
					WAV.WaveformAnalyzerGraphicItemPositionGet((short)nwParam, ea15.nUniqueID, ref ea15.nStartPosInMs, ref ea15.nEndPosInMs);
					if (WaveAnalyzerWaveRangeReached != null)
					{
						WaveAnalyzerWaveRangeReached(this, ea15);
					}
					break;

				case wanMessages.UM_WAVEANALYZER_WAVERANGE_LEAVED:
					WaveAnalyzerWaveRangeEventArgs ea16 = new WaveAnalyzerWaveRangeEventArgs();
					ea16.nUniqueID = (short)(nlParam & 0x0000FFFF);
					WAV.WaveformAnalyzerGraphicItemPositionGet((short)nwParam, ea16.nUniqueID, ref ea16.nStartPosInMs, ref ea16.nEndPosInMs);
					if (WaveAnalyzerWaveRangeLeaved != null)
					{
						WaveAnalyzerWaveRangeLeaved(this, ea16);
					}
					break;

				case wanMessages.UM_WAVEANALYZER_HORZLINE_MOVE_BEGIN:
					WaveAnalyzerHorzLineEventArgs ea17= new WaveAnalyzerHorzLineEventArgs();
					ea17.nUniqueID= (short)(nlParam & 0x0000FFFF);
					WAV.WaveformAnalyzerGraphicItemPositionGet ((short) nwParam, ea17.nUniqueID, ref ea17.nStartPosInMs, ref ea17.nEndPosInMs);
					WAV.WaveformAnalyzerGraphicItemVertPositionGet ((short) nwParam, ea17.nUniqueID, ref ea17.nVertPosInPerc);
					if (WaveAnalyzerHorzLineMoveBegin!=null) { WaveAnalyzerHorzLineMoveBegin(this, ea17); }
					break;

				case wanMessages.UM_WAVEANALYZER_HORZLINE_MOVED:
					WaveAnalyzerHorzLineMovingEventArgs ea18= new WaveAnalyzerHorzLineMovingEventArgs();
					ea18.nUniqueID= (short)(nlParam & 0x0000FFFF);
					// The same id/flag packing as LINE_MOVED is used: low word id, high word
					// moved-by-code flag.
					short nReserved2 = (short)((nlParam & 0xFFFF0000)>>16);
					ea18.bMovedByCode = false;
					if (nReserved2>0) ea18.bMovedByCode = true;
					WAV.WaveformAnalyzerGraphicItemPositionGet ((short) nwParam, ea18.nUniqueID, ref ea18.nStartPosInMs, ref ea18.nEndPosInMs);
					WAV.WaveformAnalyzerGraphicItemVertPositionGet ((short) nwParam, ea18.nUniqueID, ref ea18.nVertPosInPerc);
					if (WaveAnalyzerHorzLineMoving!=null) { WaveAnalyzerHorzLineMoving(this, ea18); }
					break;

				case wanMessages.UM_WAVEANALYZER_HORZLINE_MOVE_END:
					WaveAnalyzerHorzLineEventArgs ea19= new WaveAnalyzerHorzLineEventArgs();
					ea19.nUniqueID= (short)(nlParam & 0x0000FFFF);
					WAV.WaveformAnalyzerGraphicItemPositionGet ((short) nwParam, ea19.nUniqueID, ref ea19.nStartPosInMs, ref ea19.nEndPosInMs);
					WAV.WaveformAnalyzerGraphicItemVertPositionGet ((short) nwParam, ea19.nUniqueID, ref ea19.nVertPosInPerc);
					if (WaveAnalyzerHorzLineMoveEnd!=null) { WaveAnalyzerHorzLineMoveEnd(this, ea19); }
					break;

				case wanMessages.UM_WAVEANALYZER_GRAPHITEM_CLICK:
					short nIdAnalyzerClick = (short)nwParam;
					int nTypesClick = nlParam;
					// The click descriptor is the third variant, which also carries the id of the
					// graphic item under the mouse.
					WavRenvatecEngWrapper.MOUSE_ACTION_DESC_3 actionDescClick = new  WavRenvatecEngWrapper.MOUSE_ACTION_DESC_3();
					enumWanErrorCodes nErrorClick=(enumWanErrorCodes)WAV.WaveformAnalyzerMouseActionGet3  (nIdAnalyzerClick, nTypesClick, actionDescClick);
					if (nErrorClick!= enumWanErrorCodes.ERR_WAN_NOERROR) break;
					WaveAnalyzerGraphItemClickEventArgs ea20= new WaveAnalyzerGraphItemClickEventArgs();
					// The engine's action field is reinterpreted as a mouse button for click
					// events. For plain mouse notifications the same field maps to
					// enumMouseActions.
					ea20.nButton = (enumMouseButtons)actionDescClick.nAction;
					ea20.nUniqueID = actionDescClick.nUniqueIdGraphItem;
					ea20.nFlags = actionDescClick.nFlags;
					ea20.xPos = actionDescClick.xPos;
					ea20.yPos = actionDescClick.yPos;				
					#region Add the type of item that is triggering the event.
					short nTempType=0;
					// The item type is looked up separately because the click descriptor does not
					// carry it. If the lookup fails, the type stays 0.
					WAV.WaveformAnalyzerGraphicItemGetType ((short)nwParam, ea20.nUniqueID, ref nTempType);
					ea20.nGraphicItemType = (enumGraphicItemType)nTempType;
					#endregion
					if (WaveAnalyzerGraphicItemClick!=null) { WaveAnalyzerGraphicItemClick(this, ea20); }
					break;

				case wanMessages.UM_WAVEANALYZER_GRAPHITEM_DBLCLICK:
					short nIdAnalyzerDblClick = (short)nwParam;
					int nTypesDblClick = nlParam;
					WavRenvatecEngWrapper.MOUSE_ACTION_DESC_3 actionDescDblClick = new  WavRenvatecEngWrapper.MOUSE_ACTION_DESC_3();
					enumWanErrorCodes nErrorDblClick=(enumWanErrorCodes)WAV.WaveformAnalyzerMouseActionGet3  (nIdAnalyzerDblClick, nTypesDblClick, actionDescDblClick);
					if (nErrorDblClick!= enumWanErrorCodes.ERR_WAN_NOERROR) break;
					WaveAnalyzerGraphItemClickEventArgs ea21= new WaveAnalyzerGraphItemClickEventArgs();
					ea21.nButton = (enumMouseButtons)actionDescDblClick.nAction;
					ea21.nUniqueID = actionDescDblClick.nUniqueIdGraphItem;
					ea21.nFlags = actionDescDblClick.nFlags;
					ea21.xPos = actionDescDblClick.xPos;
					ea21.yPos = actionDescDblClick.yPos;				
					#region Add the type of item that is triggering the event.
					short nTempTypeDblClick=0;
					WAV.WaveformAnalyzerGraphicItemGetType ((short)nwParam, ea21.nUniqueID, ref nTempTypeDblClick);
					ea21.nGraphicItemType = (enumGraphicItemType)nTempTypeDblClick;
					#endregion
					if (WaveAnalyzerGraphicItemDblClick!=null) { WaveAnalyzerGraphicItemDblClick(this, ea21); }
					break;

				#endregion

				#region Audio extraction notification
				case wanMessages.UM_AUDIO_EXTRACT_START:
					EventArgs ea23=new EventArgs();
					if (AudioExtractFromMediaFileStart!=null) {	AudioExtractFromMediaFileStart(this, ea23); }
					break;

				case wanMessages.UM_AUDIO_EXTRACT_PERC:
					AudioExtractFromMediaFilePercEventArgs ea24=new AudioExtractFromMediaFilePercEventArgs();
					// The extraction progress percentage arrives in lParam, just like analysis
					// progress.
					ea24.nPercentage=	(short)nlParam;
					if (AudioExtractFromMediaFilePerc!=null) { AudioExtractFromMediaFilePerc(this, ea24); }
					break;

				case wanMessages.UM_AUDIO_EXTRACT_DONE:	
					AudioExtractFromMediaFileDoneEventArgs ea25=new AudioExtractFromMediaFileDoneEventArgs();
					// The result code is narrowed to short before the enum cast. This keeps
					// negative engine codes negative.
					short nError=(short)nlParam;
					ea25.nResult=(enumWanErrorCodes)nError;
					if (AudioExtractFromMediaFileDone!=null) { AudioExtractFromMediaFileDone(this, ea25); }
					break;

				#endregion

				#region WaveformScroller notification
				case wanMessages.UM_WAVESCROLLER_MOUSE_ACTION:
					// For scroller mouse actions, lParam identifies the stored action. The
					// scroller's window handle is returned by the query.
					int nIdActionScroller = nlParam;
					IntPtr hWndScroller = IntPtr.Zero;
					WavRenvatecEngWrapper.MOUSE_ACTION_DESC_2 actionDesc2= new  WavRenvatecEngWrapper.MOUSE_ACTION_DESC_2();
					enumWanErrorCodes nErrorScroller=(enumWanErrorCodes)WAV.  WaveformScrollerMouseActionGet (nIdActionScroller, actionDesc2, ref hWndScroller);
					if (nErrorScroller!= enumWanErrorCodes.ERR_WAN_NOERROR) break;
					WaveScrollerMouseNotificationEventArgs ea26= new WaveScrollerMouseNotificationEventArgs();
					ea26.hWndWaveformScroller = hWndScroller;
					ea26.nAction = (enumMouseActions)actionDesc2.nAction;
					ea26.nFlags = actionDesc2.nFlags;
					ea26.xPos = actionDesc2.xPos;
					ea26.yPos = actionDesc2.yPos;				
					ea26.nPressPosInPix = actionDesc2.nPressPosInPix;
					ea26.nPressPosInMs = actionDesc2.nPressPosInMs;
					if (WaveScrollerMouseNotification!=null) { WaveScrollerMouseNotification(this, ea26); }
					break;

				case wanMessages.UM_WAVESCROLLER_MANUAL_SCROLL:
					// The scroller handle travels in lParam. The new position is read from this
					// analyzer's playback position, not from the message.
					IntPtr hWndScroller2 = (IntPtr)(nlParam);
					WaveScrollerMabualScrollEventArgs ea27= new WaveScrollerMabualScrollEventArgs();
					ea27.hWndWaveformScroller = hWndScroller2;
					// m_nWaveAnalyzerUniqueId is used here, unlike the other handlers, which take
					// the id from wParam.
					WAV.WaveformAnalyzerCurrentPlaybackPosGet (m_nWaveAnalyzerUniqueId, ref ea27.nNewPosInMs);
					if (WaveScrollerManualScroll!=null) { WaveScrollerManualScroll(this, ea27); } 
					break;

				#endregion
				
				default:
					// Standard Windows messages must reach the base procedure, or the control
					// stops painting and processing input.
					base.WndProc(ref m);
					break;
			}
		}

		#region Paint and OLE events.

		protected override void  OnPaint(PaintEventArgs e)
		{
			#region DesignTime support.
			if (DesignMode)
			{
				// In the designer no engine instance may exist yet. Id 0 is used so that the
				// design-time draw calls get a valid-looking id.
				if(m_nWaveAnalyzerUniqueId == -1)  m_nWaveAnalyzerUniqueId=0;
				// The black fill is drawn first, so the native draw paints over a known
				// background.
				using (SolidBrush br = new SolidBrush(Color.Black))
					e.Graphics.FillRectangle(br, 0,0,Size.Width, Size.Height);
				// With no saved settings, only the empty control background is drawn. With
				// settings, a preview using those settings is drawn.
				if (m_strSettings.Equals(""))
				     WAV.DrawDesignTimeCtrlBackground (m_nWaveAnalyzerUniqueId, (int)e.Graphics.GetHdc(),Size.Width, Size.Height);
				else 
					WAV.DrawDesignTime (m_nWaveAnalyzerUniqueId, (int)e.Graphics.GetHdc(),Size.Width, Size.Height);
				// The HDC obtained from GetHdc must be released before the Graphics object can be
				// used again.
				e.Graphics.ReleaseHdc();
			}
			#endregion
		}

		#endregion

		#region Create and Destroy events.

		protected override void  OnHandleCreated(EventArgs e)
		{
			// The base call runs first, so the handle exists before the engine is given any
			// information tied to it.
			base.OnHandleCreated(e);
			
			//be sure that version matches - leave "awavannet" at param2.
			WAV.GetInitInfo (0,"awavannet");

			// At run time only the engine library is initialized here. The analyzer instance
			// itself is created later by InitWaveformAnalyzer.
			if(!DesignMode)
			{
				#region WaveformAnalyzer object initialization.

				//multimedia serial number.
				string strSerialNumber="YOUR-SERIAL-NUMBER";
				WAV.DotNetInit(strSerialNumber);
				//
				DisplayWaveformScroller.Init(this);

				#endregion
			}
			else
			{				
				#region Set the Designer, we call this function that allow us to trigger events also in DesignTime even if the control is not a COM.

				// In the designer the instance is created immediately, with window handle 0, so
				// that settings can be previewed. Parent must be non-null at this point.
				short nResult = WAV.WaveformAnalyzerCreateDotNet ( 0 /*not used*/, 0 /*nLeft*/, 0 /*nTop*/, 
					Size.Width /*Width*/, Size.Height /*Height*/, ColorToInt(Parent.BackColor), ref m_nWaveAnalyzerUniqueId); 

				// Settings stored by the designer are reapplied to the new design-time instance.
				if (m_strSettings!="") WAV.WaveformAnalyzerLoadSettingsFromString(m_nWaveAnalyzerUniqueId, m_strSettings); 

				#endregion
			}
		}

		protected override void  OnHandleDestroyed(EventArgs e)
		{
			// At run time, teardown happens only if InitWaveformAnalyzer succeeded. The flag is
			// cleared before the native calls, so re-entry skips them.
			if (m_bInitialized)
			{
				m_bInitialized=false;
				WAV.WaveformAnalyzerDestroy (m_nWaveAnalyzerUniqueId);
				WAV.DotNetExit();
				m_errorLast=enumWanErrorCodes.ERR_WAN_NOERROR;
			}
			else if (DesignMode)//Only for DesignTime
			{
				// The design-time instance was created in OnHandleCreated without setting
				// m_bInitialized. This branch destroys it without calling DotNetExit.
				WAV.WaveformAnalyzerDestroy (m_nWaveAnalyzerUniqueId);
				m_errorLast=enumWanErrorCodes.ERR_WAN_NOERROR;
			}
		}

		#endregion

		#region Resize and move events.

		protected override void  OnMove(System.EventArgs e)
		{
			base.OnMove(e);

			// The native window always fills the control from 0,0. Only the size changes, so
			// moving the control still calls the engine to keep the two in step.
			if (m_bInitialized && !DesignMode) WAV.WaveformAnalyzerMove (m_nWaveAnalyzerUniqueId, 0, 0, Size.Width, Size.Height);
			else if (DesignMode) //Only for DesignTime
			{
				// In the designer, the engine preview and the managed surface are both refreshed
				// so the drawing follows the new bounds.
				RefreshDisplay();
				Refresh();	
			}
		}

		protected override void  OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);

			// This is the same resize rule as OnMove. Before initialization, the engine is not
			// touched at run time.
			if (m_bInitialized && !DesignMode) WAV.WaveformAnalyzerMove (m_nWaveAnalyzerUniqueId, 0, 0, Size.Width, Size.Height);
			else if (DesignMode) //Only for DesignTime
			{
				RefreshDisplay();
				Refresh();	
			}
		}

		protected override void  OnResize(EventArgs e)
		{
			base.OnResize(e);

			if (m_bInitialized && !DesignMode)
			{
				#region waveformanalyzer 

				// OnResize and OnSizeChanged can both fire for one change. Both resend the same
				// full-size rectangle, so repeating the call is harmless.
				WAV.WaveformAnalyzerMove (m_nWaveAnalyzerUniqueId, 0, 0, Size.Width, Size.Height);
	
				#endregion
			}
		}

		#endregion


		#region ** Properties
		/// <summary>
		/// About us.
		/// </summary>
		[Category("Behaviour"), 
		Description("Information about the component"),
		Editor(typeof(AboutBoxEditor), typeof(System.Drawing.Design.UITypeEditor)), 
		EditorBrowsable(EditorBrowsableState.Never)]
		public string About
		{
			get
			{
				System.Reflection.Assembly a = System.Reflection.Assembly.GetExecutingAssembly();
				System.Diagnostics.FileVersionInfo my = System.Diagnostics.FileVersionInfo.GetVersionInfo(a.Location);
				return my.LegalCopyright;
			}
		}
		/// <summary>
		/// Last error code
		/// </summary>
		[Browsable(false)]
		public enumWanErrorCodes LastError
		{
			get {return m_errorLast;}
		}
		/// <summary>
		/// Open the visual editor windows.
		/// </summary>
		[Category("Behavior"), 
		Description("Start the waveform analyzer visual editor")]
		public bool AccessVisualEditor
		{
			get
			{
				// The property always reads false. Setting it to true acts as a designer command
				// that opens the editor.
				return false;
			}set 	
			{
				if (value == true)
				{
					// This local buffer shadows the 1024-char field, because the editor can return
					// up to 20000 characters of settings.
					char[] szBuffer = new char[20000];
					AudioWaveformAnalyzer awan = this;
					if (awan.StartEditor(awan.m_nWaveAnalyzerUniqueId, szBuffer, 20000)) 
					{
						// The text before the terminator, with the surrounding white space trimmed.
						String s = new String(szBuffer).Split('\0')[0];
						s = s.Trim ();
						// Assigning Settings both stores the text and pushes it to the engine
						// instance.
						awan.Settings=s;
						awan.Invalidate();
					}
					else AccessVisualEditor=false;
				}
			}
		}
		/// <summary>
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
				// The string is kept so it can be reapplied after the instance is created, in the
				// designer or in InitWaveformAnalyzer. The engine call that follows ignores its
				// result.
				m_strSettings = value;
				WAV.WaveformAnalyzerLoadSettingsFromString(m_nWaveAnalyzerUniqueId, m_strSettings);
			}
		}
		#endregion

		#region ** Methods

		////// public accessible methods ////
		/// <summary>
		/// Display About box
		/// </summary>
		public void AboutBox()
		{
			AboutBoxForm frm=new AboutBoxForm();
			frm.ShowDialog();
		}

		/// <summary>
		/// This is the first function that we need to call before any other.
		/// </summary>
		/// <returns>Standard return values can be used. See enumWanErrorCodes.</returns>
		public enumWanErrorCodes InitWaveformAnalyzer()
		{
			// The error state is reset first, so a failure below is the only error that remains
			// recorded.
			m_errorLast = enumWanErrorCodes.ERR_WAN_NOERROR;
			// A second call does not create a second engine instance. It reports
			// ERR_WAN_ALREADY_INITIALIZED instead.
			if (m_bInitialized) { m_errorLast=enumWanErrorCodes.ERR_WAN_ALREADY_INITIALIZED; return m_errorLast;}
			// Reading Handle forces the window to be created if it does not exist yet. Parent must
			// be set, because its back color is passed to the engine.
			short nResult = WAV.WaveformAnalyzerCreateDotNet ( (int)Handle /*Handle of the usercontrol*/, 
				0 /*nLeft*/, 0 /*nTop*/, Size.Width /*Width*/, Size.Height /*Height*/, 
				ColorToInt(Parent.BackColor), ref m_nWaveAnalyzerUniqueId); 
			// Negative return values are engine error codes and are returned unchanged. In that
			// case m_bInitialized stays false, so no teardown will run.
			if (nResult<0)  {m_errorLast=(enumWanErrorCodes)nResult; return m_errorLast;}
			#region Waveformscroller initialization.
			// The scroller is attached only after the instance exists.
			DisplayWaveformScroller.Init(this);
			#endregion

			// Saved settings are applied after creation, because the engine needs a valid id to
			// load them into.
			if (m_strSettings!="") 	WAV.WaveformAnalyzerLoadSettingsFromString(m_nWaveAnalyzerUniqueId, m_strSettings); 

			// The flag is set last. Every teardown path keys off it, so a partial setup is never
			// torn down.
			m_bInitialized = true;
			return enumWanErrorCodes.ERR_WAN_NOERROR;
		}
		/// <summary>
		/// Analyze a sound from file.
		/// </summary>
		/// <param name="strPathname">Physical pathname of the file that need to be converted.</param>
		/// <returns>Standard return values can be used. See enumWanErrorCodes.
		/// Use WaveAnalysisStart and WaveAnalysisDone events for monitoring the state of this operation.</returns>
		public enumWanErrorCodes AnalyzeSoundFromFile(string strPathname)
		{
			// The engine receives an ASCII-only path. Non-ASCII names are replaced by their short
			// form.
			strPathname = CheckUnicodePathname(strPathname, false); 
			m_errorLast = (enumWanErrorCodes)WAV.AnalyzeSoundFromFile (m_nWaveAnalyzerUniqueId, strPathname); 
			return m_errorLast;
		}
		/// <summary>
		/// Analyze a sound from file.
		/// </summary>
		/// <param name="strPathname">Physical pathname of the file that need to be converted.</param>
		/// <param name="nEncodeMode">Encoding method to be used for this operation.</param>
		/// <param name="bIsBigEndian">Big endian(true) or little endian(false).</param>
		/// <param name="nFrequency">Sample rate.</param>
		/// <param name="nChannels">Number of channels.</param>
		/// <returns>Standard return values can be used. See enumWanErrorCodes.
		/// Use WaveAnalysisStart and WaveAnalysisDone events for monitoring the state of this operation.</returns>
		public enumWanErrorCodes AnalyzeSoundFromFileRaw(string strPathname, enumRAWEncodeModes nEncodeMode, 
		bool bIsBigEndian, int nFrequency, int nChannels)
		{
			// Raw files carry no header, so the encoding, byte order, rate and channel count must
			// be supplied by the caller.
			strPathname = CheckUnicodePathname(strPathname, false); 
			m_errorLast = (enumWanErrorCodes)WAV.AnalyzeSoundFromFileRaw(m_nWaveAnalyzerUniqueId, 
				strPathname, (short)nEncodeMode, bIsBigEndian, nFrequency, nChannels); 
			return m_errorLast;			
		}
		/// <summary>
		/// This function is used for easily implement external dsp module. As a sample you can see the audio recorder and player sample.
		/// </summary>
		/// <param name="nEncodeMode">Encoding method to be used for this operation.</param>
		/// <param name="bIsBigEndian">Big endian(true) or little endian(false).</param>
		/// <param name="nFrequency">Sample rate.</param>
		/// <param name="nChannels">Number of channels.</param>
		/// <returns>Standard return values can be used. See enumWanErrorCodes.
		/// Use WaveAnalysisStart and WaveAnalysisDone events for monitoring the state of this operation.</returns>
		public enumWanErrorCodes ExternalSoundAnalysisStart(enumRAWEncodeModes nEncodeMode, 
		bool bIsBigEndian, int nFrequency, int nChannels)
		{
			// This starts a push-driven analysis. Data then arrives through
			// ExternalSoundAnalysisPushData until ExternalSoundAnalysisStop is called.
			m_errorLast = (enumWanErrorCodes)WAV.ExternalSoundAnalysisStart(m_nWaveAnalyzerUniqueId,
				(short)nEncodeMode, bIsBigEndian, nFrequency, nChannels); 
			return m_errorLast;			
		}
		/// <summary>
		/// Push a data chunk for being analyzed. This is used after the task have started for feeding the control with data.
		/// </summary>
		/// <param name="pBuffer">Buffer.</param>
		/// <param name="nBufferLength">Buffer length in bytes.</param>
		/// <returns>Standard return values can be used. See enumWanErrorCodes.
		/// Use WaveAnalysisStart and WaveAnalysisDone events for monitoring the state of this operation.</returns>
		public enumWanErrorCodes ExternalSoundAnalysisPushData(byte[] pBuffer, int nBufferLength)
		{
   		    // nBufferLength is passed separately, so only the first nBufferLength bytes of pBuffer
   		    // are meant to be analyzed.
   		    m_errorLast = (enumWanErrorCodes)WAV.ExternalSoundAnalysisPushData(m_nWaveAnalyzerUniqueId,
				pBuffer, nBufferLength); 
			return m_errorLast;			
		}
		/// <summary>
		/// Stop analysis. This function must be called after all the data received are pushed (by ExternalSoundAnalysisPushData).
		/// </summary>
		/// <param name="bSuccess">Must be true in order to get a proper operation.</param>
		/// <returns>Standard return values can be used. See enumWanErrorCodes.
		/// Use WaveAnalysisStart and WaveAnalysisDone events for monitoring the state of this operation.</returns>
		public enumWanErrorCodes ExternalSoundAnalysisStop(bool bSuccess)
		{
			// bSuccess tells the engine whether the pushed data should be treated as a completed
			// analysis.
			m_errorLast = (enumWanErrorCodes)WAV.ExternalSoundAnalysisStop (m_nWaveAnalyzerUniqueId, bSuccess); 
			return m_errorLast;			
		}
		/// <summary>
		/// Abort a previously started analysis process.
		/// </summary>
		/// <returns>Standard return values can be used. See enumWanErrorCodes.</returns>
		public enumWanErrorCodes AnalyzeAbort()
		{
			m_errorLast = (enumWanErrorCodes)WAV.CancelAnalyseSoundWaveform (m_nWaveAnalyzerUniqueId);
			return m_errorLast;
		}
		/// <summary>
		/// Refresh the control render.
		/// </summary>
		/// <returns>Standard return values can be used. See enumWanErrorCodes.</returns>
		public enumWanErrorCodes RefreshDisplay()
		{
			m_errorLast =(enumWanErrorCodes)WAV.WaveformAnalyzerRefresh(m_nWaveAnalyzerUniqueId);
			return m_errorLast;
		}
		/// <summary>
		/// Free the memory used after a sound was successfully analyzed.
		/// </summary>
		/// <returns>Standard return values can be used. See enumWanErrorCodes.</returns>
		public enumWanErrorCodes FreeMemory()
		{
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerFreeMemory(m_nWaveAnalyzerUniqueId);
			return m_errorLast;
		}
		/// <summary>
		/// Return the visible range.
		/// </summary>
		/// <param name="nBeginPosInMs">Begin position.</param>
		/// <param name="nEndPosInMs">End position.</param>
		/// <returns>Standard return values can be used. See enumWanErrorCodes.</returns>
		public enumWanErrorCodes GetDisplayRange(ref int nBeginPosInMs, ref int nEndPosInMs)
		{
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGetDisplayRange(m_nWaveAnalyzerUniqueId, ref nBeginPosInMs, ref nEndPosInMs);
			return m_errorLast;
		}
		/// <summary>
		/// Set the visible range.
		/// </summary>
		/// <param name="nBeginPosInMs">Begin position.</param>
		/// <param name="nEndPosInMs">End position.</param>
		/// <returns>Standard return values can be used. See enumWanErrorCodes.</returns>
		public enumWanErrorCodes SetDisplayRange(int nBeginPosInMs, int nEndPosInMs)
		{
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerSetDisplayRange (m_nWaveAnalyzerUniqueId, nBeginPosInMs, nEndPosInMs);
			return m_errorLast;
		}
		/// <summary>
		/// Return the position of the selection.
		/// </summary>
		/// <param name="bSelectionAvailable">If true, a valid selection is available.</param>
		/// <param name="nBeginPosInMs">Begin position.</param>
		/// <param name="nEndPosInMs">End position.</param>
		/// <returns>Standard return values can be used. See enumWanErrorCodes.</returns>
		public enumWanErrorCodes GetSelection(ref bool bSelectionAvailable, ref int nBeginPosInMs, ref int nEndPosInMs)
		{
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGetSelection(m_nWaveAnalyzerUniqueId, 
				ref bSelectionAvailable, ref nBeginPosInMs, ref nEndPosInMs);
			return m_errorLast;
		}
		/// <summary>
		/// Set the position of the selection.
		/// </summary>
		/// <param name="bSelectionAvailable">True for displaying the selection in the waveform.</param>
		/// <param name="nBeginPosInMs">Begin position.</param>
		/// <param name="nEndPosInMs">End position.</param>
		/// <returns>Standard return values can be used. See enumWanErrorCodes.</returns>
		public enumWanErrorCodes SetSelection(bool bSelectionAvailable, int nBeginPosInMs, int nEndPosInMs)
		{
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerSetSelection(m_nWaveAnalyzerUniqueId, 
				bSelectionAvailable, nBeginPosInMs, nEndPosInMs);
			return m_errorLast;
		}
		/// <summary>
		/// Get the display width.
		/// </summary>
		/// <param name="nWidthInMs">Width in ms.</param>
		/// <param name="nWidthInPixels">Width in pixels.</param>
		/// <returns>Standard return values can be used. See enumWanErrorCodes.</returns>
		public enumWanErrorCodes GetDisplayWidth(ref int nWidthInMs, ref int nWidthInPixels)
		{
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGetDisplayWidth(m_nWaveAnalyzerUniqueId, 
				ref nWidthInMs, ref nWidthInPixels);
			return m_errorLast;
		}
		/// <summary>
		/// Scroll the wave of a number of pixels. 
		/// </summary>
		/// <param name="nPixels">Number of pixels by which the wave need to be scrolled.</param>
		/// <returns>Standard return values can be used. See enumWanErrorCodes.</returns>
		public enumWanErrorCodes ScrollDisplay(int nPixels)
		{
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerScroll(m_nWaveAnalyzerUniqueId, nPixels);
			return m_errorLast;
		}
		/// <summary>
		/// Zoom in on the selection previously assigned.
		/// </summary>
		/// <param name="bRemoveSelectionAfterZoom">True direct the control to do not display the selection.</param>
		/// <returns>Standard return values can be used. See enumWanErrorCodes.</returns>
		public enumWanErrorCodes ZoomToSelection(bool bRemoveSelectionAfterZoom)
		{
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerZoomToSelection(m_nWaveAnalyzerUniqueId, bRemoveSelectionAfterZoom);
			return m_errorLast;
		}
		/// <summary>
		/// Reset the zoom level.
		/// </summary>
		/// <returns>Standard return values can be used. See enumWanErrorCodes.</returns>
		public enumWanErrorCodes ZoomToFullSound()
		{
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerZoomToFullSound(m_nWaveAnalyzerUniqueId);
			return m_errorLast;
		}
		/// <summary>
		/// Zoom in.
		/// </summary>
		/// <returns>Standard return values can be used. See enumWanErrorCodes.</returns>
		public enumWanErrorCodes ZoomIn()
		{
			// Zoom direction code 0 zooms in.
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerZoom(m_nWaveAnalyzerUniqueId, (int)enumWanZoomDirections.WAN_ZOOM_DIRECTION_IN);
			return m_errorLast;
		}
		/// <summary>
		/// Zoom out.
		/// </summary>
		/// <returns>Standard return values can be used. See enumWanErrorCodes.</returns>
		public enumWanErrorCodes ZoomOut()
		{
			// Zoom direction code 1 zooms out.
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerZoom(m_nWaveAnalyzerUniqueId, (int)enumWanZoomDirections.WAN_ZOOM_DIRECTION_OUT);
			return m_errorLast;
		}
		/// <summary>
		/// Set the type of horizontal scrollbar.
		/// </summary>
		/// <param name="nCursorMode">Type of cursor.</param>
		/// <param name="hCursorResize">Handle to the cursor used in cursor mode CURSOR_MODE_3_CURSOR2 when the mouse move a playback position line.</param>
		/// <param name="hCursorPan">Handle to the cursor used in cursor mode CURSOR_MODE_3_CURSOR2 when the control show the current sound playback position in pan mode.</param>
		/// <returns>Standard return values can be used. See enumWanErrorCodes.</returns>
		public enumWanErrorCodes SetTrackerCursors(enumTrackerCursorModes nCursorMode, 
			IntPtr hCursorResize, IntPtr hCursorPan)
		{
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerSetCursors(m_nWaveAnalyzerUniqueId, (short)nCursorMode, 
				hCursorResize, hCursorPan);
			return m_errorLast;
		}
		/// <summary>
		/// Enable the selection.
		/// </summary>
		/// <param name="bEnable">True for enabling the mouse selection.</param>
		/// <returns>Standard return values can be used. See enumWanErrorCodes.</returns>
		public enumWanErrorCodes MouseSelectionEnable(bool bEnable)
		{		
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerEnableSelection(m_nWaveAnalyzerUniqueId, 
				bEnable);
			return m_errorLast;
		}
		/// <summary>
		/// Set a back picture. By setting this picture the background color is ignored, if you want to remove the back picture
		/// set nMode to BITMAP_MODE_NOT_SET.
		/// </summary>
		/// <param name="strPathname">Pathname of the WPG file that need to be assigned as back picture.</param>
		/// <param name="nMode">Scale mode that can be used.</param>
		/// <returns>Standard return values can be used. See enumWanErrorCodes.</returns>
		public enumWanErrorCodes SetBackPictureFromFile(string strPathname, enumBitmapModes nMode)
		{
			strPathname = CheckUnicodePathname(strPathname, false); 
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerSetBackPictureFromFile(m_nWaveAnalyzerUniqueId, 
				strPathname, (short)nMode);
			return m_errorLast;
		}
		/// <summary>
		/// Set a back picture. By setting this picture the background color is ignored, if you want to remove the back picture
		/// set nMode to BITMAP_MODE_NOT_SET.
		/// </summary>
		/// <param name="hBitmap">Handle of a previously allocated bitmap type.</param>
		/// <param name="nMode">Scale mode that can be used.</param>
		/// <returns>Standard return values can be used. See enumWanErrorCodes.</returns>
		public enumWanErrorCodes SetBackPictureFromHandle(IntPtr hBitmap, enumBitmapModes nMode)
		{
			// The bitmap handle is narrowed to 32 bits by ToInt32. On 64-bit this throws
			// OverflowException if the handle value does not fit in an int.
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerSetBackPictureFromHandle(m_nWaveAnalyzerUniqueId, 
				hBitmap.ToInt32(), (short)nMode);
			return m_errorLast;
		}
		/// <summary>
		/// Set the vertical zoom factor.
		/// </summary>
		/// <param name="nZoomPercentage">Percentage of zoom the wave should be zoomed.</param>
		/// <returns>Standard return values can be used. See enumWanErrorCodes.</returns>
		public enumWanErrorCodes SetVerticalZoomFactor(short nZoomPercentage)
		{
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerSetVerticalZoomFactor(m_nWaveAnalyzerUniqueId, 
				nZoomPercentage);
			return m_errorLast;
		}
		/// <summary>
		/// Get a rectangle.
		/// </summary>
		/// <param name="nIdRectangle">Type of rectangle chosen.</param>
		/// <param name="nIdSecondary">If nIdRectangle is RECT_TRACKER_LINE specify here the ID associated to an existing line.</param>
		/// <param name="nLeft">Left.</param>
		/// <param name="nTop">Top.</param>
		/// <param name="nWidth">Width.</param>
		/// <param name="nHeight">Height.</param>
		/// <returns>Standard return values can be used. See enumWanErrorCodes.</returns>
		public enumWanErrorCodes GetRectangle (enumWaveAnalyzerRectangles  nIdRectangle, 
			short nIdSecondary, ref int nLeft, ref int nTop, ref int nWidth, ref int nHeight)
		{
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGetRectangle(m_nWaveAnalyzerUniqueId, (short)nIdRectangle, 
				nIdSecondary, ref nLeft, ref nTop, ref nWidth, ref nHeight);
			return m_errorLast;
		}
		/// <summary>
		/// Return the waveform min and max peak value within a specified range.
		/// </summary>
		/// <param name="nBeginPosInMs">Range start. </param>
		/// <param name="nEndPosInMs">Range end. </param>
		/// <param name="fPeakMin">Returned Min peak.</param>
		/// <param name="fPeakMax">Returned max peak.</param>
		/// <param name="nWaveformType">Waveform type that will be used for the calculation.</param>
		/// <returns>Standard return values can be used. See enumWanErrorCodes.</returns>
		public enumWanErrorCodes GetMinMaxPeakLevelsForRange (int nBeginPosInMs, 
			int nEndPosInMs, ref float  fPeakMin, ref float  fPeakMax, enumWaveformTypes nWaveformType)
		{
			m_errorLast = (enumWanErrorCodes)WAV.GetSoundWaveformMinMaxPeakLevelsForRange(m_nWaveAnalyzerUniqueId, 
				nBeginPosInMs, nEndPosInMs, ref fPeakMin, ref fPeakMax, (short)nWaveformType);
			return m_errorLast;			
		}
		/// <summary>
		/// Save as WPG file the analyzed waveform.
		/// </summary>
		/// <param name="nStartPos">Start position.</param>
		/// <param name="nEndPos">End position.</param>
		/// <param name="nBitmapWidth">Bitmap width.</param>
		/// <param name="nBitmapHeight">Bitmap height.</param>
		/// <param name="nWaveformType">Waveform type.</param>
		/// <param name="strPathname">Pathname where the bitmap will be saved.</param>
		/// <param name="nFormat">Save format.</param>
		/// <param name="nFormatParameter">Save format parameters.</param>
		/// <returns>Standard return values can be used. See enumWanErrorCodes.</returns>
		public enumWanErrorCodes BitmapViewSaveToFile(int nStartPos, int nEndPos, int nBitmapWidth, int nBitmapHeight, 
			enumWaveformTypes nWaveformType, string strPathname, enumGraphicFormats nFormat, int nFormatParameter)
		{
			// When saving, a non-ASCII path is first created as an empty file, so that a short
			// name can be obtained.
			strPathname = CheckUnicodePathname(strPathname, true);
			enumWanErrorCodes nResult = (enumWanErrorCodes) WAV.CreateSoundWaveformOnSizedBitmap2(m_nWaveAnalyzerUniqueId,
				nStartPos, nEndPos, nBitmapWidth, nBitmapHeight, (short)nWaveformType, strPathname,
				(short)nFormat, nFormatParameter);
			// Both branches store nResult in m_errorLast.
			if (nResult == enumWanErrorCodes.ERR_WAN_NOERROR) m_errorLast=enumWanErrorCodes.ERR_WAN_NOERROR;
			else m_errorLast=nResult;
			return m_errorLast;
		}
		/// <summary>
		/// Return a bitmap handle of the analyzed with specified settings in memory.
		/// </summary>
		/// <param name="nStartPos">Start position.</param>
		/// <param name="nEndPos">End position.</param>
		/// <param name="nBitmapWidth">Bitmap width.</param>
		/// <param name="nBitmapHeight">Bitmap height.</param>
		/// <param name="nWaveformType">Waveform type.</param>
		/// <returns>The bitmap to use for visualization, nUL if fails.</returns>
		public IntPtr BitmapViewSaveToMemory(int nStartPos, int nEndPos, int nBitmapWidth, int nBitmapHeight, 
			enumWaveformTypes nWaveformType)
		{
			// An empty path tells the creation call to keep the bitmap in memory. The handle is
			// then fetched separately.
			m_errorLast = (enumWanErrorCodes) WAV.CreateSoundWaveformOnSizedBitmap(m_nWaveAnalyzerUniqueId,
				nStartPos, nEndPos, nBitmapWidth, nBitmapHeight, (short)nWaveformType, "");
			// On failure the caller gets IntPtr.Zero, and LastError holds the reason.
			if (m_errorLast != enumWanErrorCodes.ERR_WAN_NOERROR) return (IntPtr)(0);
			return (IntPtr)(WAV.GetSoundWaveformBitmap(m_nWaveAnalyzerUniqueId));
		}

		// ---- Internal only., testing only.
		[EditorBrowsable(EditorBrowsableState.Never)]
		public enumWanErrorCodes PositionLineWidthSet(int  nWidthInPixels)
		{
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerSetPositionLineWidth(m_nWaveAnalyzerUniqueId, 
				(short)nWidthInPixels);
			return m_errorLast;
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public enumWanErrorCodes PlaybackLineWidthSet(int nWidthInPixels)
		{
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerSetPlaybackLineWidth(m_nWaveAnalyzerUniqueId, 
				(short)nWidthInPixels);
			return m_errorLast;
		}

		/// <summary>
		/// Draw the waveform on a Device Context which doesn't belongs to a control managed by the DLL, therefore
		/// there will be no gui associated so we can t play or change the settings, but only to see how the pcm return
		/// always into the control.
		/// If you manually initialize the DLL you can use this with any DC if you initialize the DLL manually (following the C sample).
		/// If you are using the AudioWaveformAnalyzer control you can do this only if the control is supporting double buffering.
		/// For handling a better display use the WaveAnalyzerPaintDone event for this purpose.
		/// </summary>		
		/// <param name="hDC"></param>
		/// <param name="nStartPos"></param>
		/// <param name="nEndPos"></param>
		/// <returns></returns>
		public enumWanErrorCodes BitmapViewDrawToHdc(IntPtr hDC, int nPosLeft, int nPosTop, 
			int nWidth, int nHeight, enumWaveformStereoModes nWaveformStereoMode, 
			bool bUseHalfColorsForPeaks, bool bShowMaskedGraphicItems, int nStartPos, int nEndPos)
		{
			m_errorLast = (enumWanErrorCodes) WAV.DrawWaveformOnHDC (m_nWaveAnalyzerUniqueId, 
				hDC.ToInt32(), nPosLeft, nPosTop,
				nWidth, nHeight, (short)nWaveformStereoMode, bUseHalfColorsForPeaks, bShowMaskedGraphicItems,
				nStartPos, nEndPos);
			return m_errorLast;
		}
		/// <summary>
		/// //Set the graphic items which will not be drawn. This is used to temporarily hide or show graphic items.
		/// </summary> 
		/// <param name="nGraphicItemsMask"></param>
		/// <returns></returns>
		public enumWanErrorCodes BitmapViewGraphicItemsMaskSet (enumGraphicItemMaskValues nGraphicItemsMask)
		{
			m_errorLast = (enumWanErrorCodes) WAV.WaveformAnalyzerGraphicItemsMaskSet (m_nWaveAnalyzerUniqueId,
				(int)nGraphicItemsMask);
			return m_errorLast;
		}

		/// <summary>
		/// Get the bitmap width which depend by the position (this is used when drawing on custom bitmap DC).
		/// </summary>
		/// <param name="nStartPos"></param>
		/// <param name="nEndPos"></param>
		/// <param name="nWidth"></param>
		/// <returns></returns>
		public enumWanErrorCodes BitmapViewGetWidth(int nStartPos, int nEndPos, ref int nWidth)
		{
			// The width in pixels for a range is the number of peaks in that range, one column per
			// peak.
			m_errorLast = (enumWanErrorCodes)WAV.GetSoundWaveformPeaksNumForRange (m_nWaveAnalyzerUniqueId, 
				nStartPos, nEndPos, ref  nWidth);
			return m_errorLast;
		}

		/// <summary>
		/// Add a movable position line on a custom instance.
		/// </summary>
		/// <param name="strFriendlyName"></param>
		/// <param name="strDescription"></param>
		/// <param name="nPositionInMs"></param>
		/// <param name="settings"></param>
		/// <returns></returns>
		public short GraphicItemVerticalLineAdd(string strFriendlyName, string strDescription, 
			int nPositionInMs, WANALYZER_VERTICAL_LINE settings)
		{
			WavRenvatecEngWrapper.WANALYZER_VERTICAL_LINE_DLL settingsDLL = new WavRenvatecEngWrapper.WANALYZER_VERTICAL_LINE_DLL();
			m_errorLast = enumWanErrorCodes.ERR_WAN_NOERROR;
			// Colors cross to the engine in 0x00BBGGRR form. An empty Color becomes -1.
			settingsDLL.color = ColorToInt(settings.color);
			settingsDLL.nDashStyle = (int)settings.nDashStyle;
			settingsDLL.nWidth = settings.nWidth;
			//
			settingsDLL.nTranspFactor = settings.nTranspFactor;
			settingsDLL.nHighCap = (int)settings.nHighCap;
			settingsDLL.nLowCap = (int)settings.nLowCap;
			settingsDLL.nDashCap = (int)settings.nDashCap;
			//
			short nReturnCode = WAV.WaveformAnalyzerGraphicItemVerticalLineAddEx(m_nWaveAnalyzerUniqueId, strFriendlyName, 
				strDescription, nPositionInMs, ref settingsDLL); 
			if (nReturnCode==0) m_errorLast=(enumWanErrorCodes)WAV.GetLastError();
			return nReturnCode;
		}
		/// <summary>
		/// Set the parameters of a movable position line on a custom instance.
		/// </summary>
		/// <param name="nUniqueID"></param>
		/// <param name="settings"></param>
		/// <returns></returns>
		public enumWanErrorCodes GraphicItemVerticalLineParamsSet(short nUniqueID, WANALYZER_VERTICAL_LINE settings)
		{
			WavRenvatecEngWrapper.WANALYZER_VERTICAL_LINE_DLL settingsDLL = new WavRenvatecEngWrapper.WANALYZER_VERTICAL_LINE_DLL();
	

			settingsDLL.color = ColorToInt(settings.color);
			settingsDLL.nDashStyle = (int)settings.nDashStyle;
			settingsDLL.nWidth = settings.nWidth;
			//
			settingsDLL.nTranspFactor = settings.nTranspFactor;
			settingsDLL.nHighCap = (int)settings.nHighCap;
			settingsDLL.nLowCap = (int)settings.nLowCap;
			settingsDLL.nDashCap = (int)settings.nDashCap;
			//
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemVerticalLineSetParamsEx(
				m_nWaveAnalyzerUniqueId, nUniqueID, ref settingsDLL);						
			return m_errorLast;
		}
		/// <summary>
		/// Get the parameters of a movable position line on a custom instance.
		/// </summary>
		/// <param name="nUniqueID"></param>
		/// <param name="settings"></param>
		/// <returns></returns>
		public enumWanErrorCodes GraphicItemVerticalLineParamsGet(short nUniqueID, ref WANALYZER_VERTICAL_LINE settings)								   
		{
			WavRenvatecEngWrapper.WANALYZER_VERTICAL_LINE_DLL settingsDLL = new WavRenvatecEngWrapper.WANALYZER_VERTICAL_LINE_DLL();
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemVerticalLineGetParamsEx(
				m_nWaveAnalyzerUniqueId, nUniqueID, ref settingsDLL);						
			// On failure, settings is left untouched rather than partly overwritten.
			if (m_errorLast != enumWanErrorCodes.ERR_WAN_NOERROR) return m_errorLast;
			
			IntToColor (settingsDLL.color, ref settings.color);
			settings.nDashStyle = (enumWaveformLineDashStyles)settingsDLL.nDashStyle;
			settings.nWidth = settingsDLL.nWidth;
			//
			settings.nTranspFactor = settingsDLL.nTranspFactor;
			settings.nHighCap = (enumLineCaps)settingsDLL.nHighCap;
			settings.nLowCap = (enumLineCaps)settingsDLL.nLowCap;
			settings.nDashCap = (enumLineDashCaps)settingsDLL.nDashCap;
			//
			return m_errorLast;
		}
		
		/// <summary>
		/// Add horizontal line on a custom instance.
		/// </summary>
		/// <param name="strFriendlyName"></param>
		/// <param name="strDescription"></param>
		/// <param name="nStartPosInMs"></param>
		/// <param name="nEndPosInMs"></param>
		/// <param name="settings"></param>
		/// <returns></returns>
		public short GraphicItemHorizontalLineAdd(string strFriendlyName, string strDescription, 
			int nStartPosInMs, int nEndPosInMs, WANALYZER_HORIZONTAL_LINE settings)
		{
			WavRenvatecEngWrapper.WANALYZER_HORIZONTAL_LINE_DLL settingsDLL = new WavRenvatecEngWrapper.WANALYZER_HORIZONTAL_LINE_DLL();
			m_errorLast = enumWanErrorCodes.ERR_WAN_NOERROR;
			//
			settingsDLL.color = ColorToInt(settings.color);
			// Enum values are passed as their integer codes. The engine structure uses ints, not
			// the managed enums.
			settingsDLL.nChannel = (int)settings.nChannel;
			settingsDLL.nDashStyle = (int)settings.nDashStyle;
			settingsDLL.nHeightInPix = settings.nHeightInPix;
			//
			settingsDLL.nTranspFactor = settings.nTranspFactor;
			settingsDLL.nVertPosInPerc = settings.nVertPosInPerc;
			settingsDLL.nLeftCap = (int)settings.nLeftCap;
			settingsDLL.nRightCap = (int)settings.nRightCap;
			settingsDLL.nDashCap = (int)settings.nDashCap;
			//
			short nReturnCode = WAV.WaveformAnalyzerGraphicItemHorizontalLineAddEx(m_nWaveAnalyzerUniqueId, 
				strFriendlyName, strDescription, nStartPosInMs, nEndPosInMs, ref settingsDLL);
			if (nReturnCode==0) m_errorLast=(enumWanErrorCodes)WAV.GetLastError();
			return nReturnCode;
		}
		/// <summary>
		/// Set the parameters of a horizontal line on a custom instance.
		/// </summary>
		/// <param name="nUniqueID"></param>
		/// <param name="settings"></param>
		/// <returns></returns>
		public enumWanErrorCodes GraphicItemHorizontalLineParamsSet(short nUniqueID, WANALYZER_HORIZONTAL_LINE settings)
		{
			WavRenvatecEngWrapper.WANALYZER_HORIZONTAL_LINE_DLL settingsDLL = new WavRenvatecEngWrapper.WANALYZER_HORIZONTAL_LINE_DLL();
			//
			settingsDLL.color = ColorToInt(settings.color);
			settingsDLL.nChannel = (int)settings.nChannel;
			settingsDLL.nDashStyle = (int)settings.nDashStyle;
			settingsDLL.nHeightInPix = settings.nHeightInPix;
			//
			settingsDLL.nTranspFactor = settings.nTranspFactor;
			settingsDLL.nVertPosInPerc = settings.nVertPosInPerc;
			settingsDLL.nLeftCap = (int)settings.nLeftCap;
			settingsDLL.nRightCap = (int)settings.nRightCap;
			settingsDLL.nDashCap = (int)settings.nDashCap;
			//
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemHorizontalLineSetParamsEx(m_nWaveAnalyzerUniqueId, nUniqueID, ref settingsDLL);			
			return m_errorLast;
		}
		/// <summary>
		/// Get the parameters of a horizontal line on a custom instance.
		/// </summary>
		/// <param name="nUniqueID"></param>
		/// <param name="settings"></param>
		/// <returns></returns>
		public enumWanErrorCodes GraphicItemHorizontalLineParamsGet(short nUniqueID, ref WANALYZER_HORIZONTAL_LINE settings)
		{
			WavRenvatecEngWrapper.WANALYZER_HORIZONTAL_LINE_DLL settingsDLL = new WavRenvatecEngWrapper.WANALYZER_HORIZONTAL_LINE_DLL();
			//
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemHorizontalLineGetParamsEx(m_nWaveAnalyzerUniqueId, nUniqueID, ref settingsDLL);									   
			if (m_errorLast != enumWanErrorCodes.ERR_WAN_NOERROR) return m_errorLast;
			//
			IntToColor (settingsDLL.color, ref settings.color);
			settings.nChannel = (enumHorizontalLineChannel)settingsDLL.nChannel;
			settings.nDashStyle = (enumWaveformLineDashStyles)settingsDLL.nDashStyle;
			settings.nHeightInPix = settingsDLL.nHeightInPix;
			//
			settings.nTranspFactor = settingsDLL.nTranspFactor;
			settings.nVertPosInPerc = settingsDLL.nVertPosInPerc;
			settings.nLeftCap = (enumLineCaps)settingsDLL.nLeftCap;
			settings.nRightCap = (enumLineCaps)settingsDLL.nRightCap;
			settings.nDashCap = (enumLineDashCaps)settingsDLL.nDashCap;
			return m_errorLast;
		}

		/// <summary>
		/// Add waveform range display on a custom instance.
		/// </summary>
		/// <param name="strFriendlyName"></param>
		/// <param name="strDescription"></param>
		/// <param name="nStartPosInMs"></param>
		/// <param name="nEndPosInMs"></param>
		/// <param name="settings"></param>
		/// <returns></returns>
		public short GraphicItemWaveRangeAdd(string strFriendlyName, string strDescription, 
			int nStartPosInMs, int nEndPosInMs, WANALYZER_WAVE_RANGE settings)
		{
			WavRenvatecEngWrapper.WANALYZER_WAVE_RANGE_DLL settingsDLL = new WavRenvatecEngWrapper.WANALYZER_WAVE_RANGE_DLL();
			m_errorLast = enumWanErrorCodes.ERR_WAN_NOERROR;
			//
			settingsDLL.colorBack = ColorToInt(settings.colorBack);
			settingsDLL.colorWaveLinePeak = ColorToInt(settings.colorWaveLinePeak);
			settingsDLL.colorWaveLineCenter = ColorToInt(settings.colorWaveLineCenter);
			//
			short nReturnCode = WAV.WaveformAnalyzerGraphicItemWaveRangeAddEx(m_nWaveAnalyzerUniqueId, 
				strFriendlyName, strDescription, nStartPosInMs, nEndPosInMs, ref settingsDLL);
			if (nReturnCode==0) m_errorLast=(enumWanErrorCodes)WAV.GetLastError();
			return nReturnCode;
		}
		/// <summary>
		/// Set waveform range display parameters on a custom instance.
		/// </summary>
		/// <param name="nUniqueID"></param>
		/// <param name="settings"></param>
		/// <returns></returns>
		public enumWanErrorCodes GraphicItemWaveRangeParamsSet(short nUniqueID, WANALYZER_WAVE_RANGE settings)
		{
			WavRenvatecEngWrapper.WANALYZER_WAVE_RANGE_DLL settingsDLL = new WavRenvatecEngWrapper.WANALYZER_WAVE_RANGE_DLL();
			//
			settingsDLL.colorBack = ColorToInt(settings.colorBack);
			settingsDLL.colorWaveLinePeak = ColorToInt(settings.colorWaveLinePeak);
			settingsDLL.colorWaveLineCenter = ColorToInt(settings.colorWaveLineCenter);
			//
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemWaveRangeSetParamsEx(m_nWaveAnalyzerUniqueId, nUniqueID, ref settingsDLL);			
			return m_errorLast;
		}
		/// <summary>
		/// Get waveform range display parameters on a custom instance.
		/// </summary>
		/// <param name="nUniqueID"></param>
		/// <param name="settings"></param>
		/// <returns></returns>
		public enumWanErrorCodes GraphicItemWaveRangeParamsGet(short nUniqueID, ref WANALYZER_WAVE_RANGE settings)
		{
			WavRenvatecEngWrapper.WANALYZER_WAVE_RANGE_DLL settingsDLL = new WavRenvatecEngWrapper.WANALYZER_WAVE_RANGE_DLL();
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemWaveRangeGetParamsEx(m_nWaveAnalyzerUniqueId, nUniqueID, ref settingsDLL);									   
			if (m_errorLast != enumWanErrorCodes.ERR_WAN_NOERROR) return m_errorLast;
			//
			IntToColor (settingsDLL.colorBack, ref settings.colorBack);
			IntToColor (settingsDLL.colorWaveLinePeak, ref settings.colorWaveLinePeak);
			IntToColor (settingsDLL.colorWaveLineCenter, ref settings.colorWaveLineCenter);
			return m_errorLast;
		}

		/// <summary>
		/// Add a picture (graphic item buddy type) on a custom instance.
		/// </summary>
		/// <param name="nUniqueID"></param>
		/// <param name="strPathname"></param>
		/// <param name="settings"></param>
		/// <returns></returns>
		public enumWanErrorCodes GraphicItemBuddyPictureSetFromFile(short nUniqueID, string strPathname, 
			WANALYZER_BUDDY_PICTURE settings)
		{
			strPathname = CheckUnicodePathname(strPathname, false); 
			WavRenvatecEngWrapper.WANALYZER_BUDDY_PICTURE_DLL settingsDLL = new WavRenvatecEngWrapper.WANALYZER_BUDDY_PICTURE_DLL();
			//
			settingsDLL.colorTransp = ColorToInt(settings.colorTransp);
			settingsDLL.nTranspFactor = settings.nTranspFactor;
			settingsDLL.nAlignment = (int)settings.nAlignment;
			settingsDLL.nResizeWidth = settings.nResizeWidth;
			settingsDLL.nResizeHeight = settings.nResizeHeight;
			//
			short nKeepVisible;
			// The engine structure stores booleans as short 0 or 1.
			if (!settings.bKeepVisible) nKeepVisible = 0; else nKeepVisible=1;
			settingsDLL.bKeepVisible = nKeepVisible;
			//
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemBuddyPictureSet(m_nWaveAnalyzerUniqueId, 
				nUniqueID, strPathname, ref settingsDLL);			
			return m_errorLast;
		}
		/// <summary>
		/// Add a picture (graphic item buddy type) on a custom instance.
		/// </summary>
		/// <param name="nUniqueID"></param>
		/// <param name="ms"></param>
		/// <param name="settings"></param>
		/// <returns></returns>
		public enumWanErrorCodes GraphicItemBuddyPictureSetFromMemory(short nUniqueID, System.IO.MemoryStream ms, 
			WANALYZER_BUDDY_PICTURE settings)
		{
			WavRenvatecEngWrapper.WANALYZER_BUDDY_PICTURE_DLL settingsDLL = new WavRenvatecEngWrapper.WANALYZER_BUDDY_PICTURE_DLL();
			//
			settingsDLL.colorTransp = ColorToInt(settings.colorTransp);
			settingsDLL.nTranspFactor = settings.nTranspFactor;
			settingsDLL.nAlignment = (int)settings.nAlignment;
			settingsDLL.nResizeWidth = settings.nResizeWidth;
			settingsDLL.nResizeHeight = settings.nResizeHeight;
			//
			short nKeepVisible;
			if (!settings.bKeepVisible) nKeepVisible = 0; else nKeepVisible=1;
			settingsDLL.bKeepVisible = nKeepVisible;
			//
			byte [] pBuffer = ms.ToArray();
			int nLenBuffer = (int)ms.Length;
			//
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemBuddyPictureSetFromMemory(m_nWaveAnalyzerUniqueId, 
				nUniqueID, pBuffer, nLenBuffer, ref settingsDLL);		
			return m_errorLast;
		}
		/// <summary>
		/// Add a picture (graphic item buddy type) on a custom instance.
		/// </summary>
		/// <param name="nUniqueID"></param>
		/// <param name="hBitmap"></param>
		/// <param name="settings"></param>
		/// <returns></returns>
		public enumWanErrorCodes GraphicItemBuddyPictureSetFromHandle(short nUniqueID, IntPtr hBitmap, 
			WANALYZER_BUDDY_PICTURE settings)
		{
			WavRenvatecEngWrapper.WANALYZER_BUDDY_PICTURE_DLL settingsDLL = new WavRenvatecEngWrapper.WANALYZER_BUDDY_PICTURE_DLL();
			//
			settingsDLL.colorTransp = ColorToInt(settings.colorTransp);
			settingsDLL.nTranspFactor = settings.nTranspFactor;
			settingsDLL.nAlignment = (int)settings.nAlignment;
			settingsDLL.nResizeWidth = settings.nResizeWidth;
			settingsDLL.nResizeHeight = settings.nResizeHeight;
			//
			short nKeepVisible;
			if (!settings.bKeepVisible) nKeepVisible = 0; else nKeepVisible=1;
			settingsDLL.bKeepVisible = nKeepVisible;
			//
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemBuddyPictureSetFromHandle(m_nWaveAnalyzerUniqueId,
				nUniqueID, hBitmap.ToInt32(), ref settingsDLL);		
			return m_errorLast;
		}
		/// <summary>
		/// Add a picture (graphic item buddy type) on a custom instance.
		/// </summary>
		/// <param name="nUniqueID"></param>
		/// <param name="hBitmap"></param>
		/// <returns></returns>
		public enumWanErrorCodes GraphicItemBuddyPictureGet(short nUniqueID, ref IntPtr hBitmap)
		{
			int hBitmapTemp=0;
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemBuddyPictureGet(m_nWaveAnalyzerUniqueId, 
				nUniqueID, ref hBitmapTemp);		
			// The engine returns the bitmap handle as an int, which is widened back to IntPtr
			// here.
			hBitmap=(IntPtr)hBitmapTemp;
			return m_errorLast;
		}
		/// <summary>
		/// Assign buddy picture parameters on a custom instance.
		/// </summary>
		/// <param name="nUniqueID"></param>
		/// <param name="settings"></param>
		/// <returns></returns>
		public enumWanErrorCodes GraphicItemBuddyPictureParamsSet(short nUniqueID, WANALYZER_BUDDY_PICTURE settings)
		{
			WavRenvatecEngWrapper.WANALYZER_BUDDY_PICTURE_DLL settingsDLL = new WavRenvatecEngWrapper.WANALYZER_BUDDY_PICTURE_DLL();
			//
			settingsDLL.colorTransp = ColorToInt(settings.colorTransp);
			settingsDLL.nTranspFactor = settings.nTranspFactor;
			settingsDLL.nAlignment = (int)settings.nAlignment;
			settingsDLL.nResizeWidth = settings.nResizeWidth;
			settingsDLL.nResizeHeight = settings.nResizeHeight;
			//
			short nKeepVisible;
			if (!settings.bKeepVisible) nKeepVisible = 0; else nKeepVisible=1;
			settingsDLL.bKeepVisible = nKeepVisible;		
			//
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemBuddyPictureSetParams(m_nWaveAnalyzerUniqueId, 
				nUniqueID, ref settingsDLL);			
			return m_errorLast;
		}
		/// <summary>
		/// Get buddy picture parameters on a custom instance.
		/// </summary>
		/// <param name="nUniqueID"></param>
		/// <param name="settings"></param>
		/// <returns></returns>
		public enumWanErrorCodes GraphicItemBuddyPictureParamsGet(short nUniqueID, ref WANALYZER_BUDDY_PICTURE settings)	
		{
			WavRenvatecEngWrapper.WANALYZER_BUDDY_PICTURE_DLL settingsDLL = new WavRenvatecEngWrapper.WANALYZER_BUDDY_PICTURE_DLL();
			//
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemBuddyPictureGetParams(m_nWaveAnalyzerUniqueId, 
				nUniqueID, ref settingsDLL);									   
			if (m_errorLast != enumWanErrorCodes.ERR_WAN_NOERROR) return m_errorLast;

			IntToColor (settingsDLL.colorTransp, ref settings.colorTransp);
			settings.nTranspFactor = settingsDLL.nTranspFactor;
			settings.nAlignment = (enumBuddyAlignment)settingsDLL.nAlignment;
			settings.nResizeWidth = settingsDLL.nResizeWidth;
			settings.nResizeHeight = settingsDLL.nResizeHeight;
			//
			settings.bKeepVisible = (settingsDLL.bKeepVisible==1?true:false); 
			return m_errorLast;
		}

		/// <summary>
		/// Set text (graphic item type) on a custom instance.
		/// </summary>
		/// <param name="nUniqueID"></param>
		/// <param name="strText"></param>
		/// <param name="settings"></param>
		/// <param name="fontText"></param>
		/// <returns></returns>
		public enumWanErrorCodes GraphicItemBuddyTextSet(short nUniqueID, 
			string strText, WANALYZER_BUDDY_TEXT settings, ref Font fontText)
		{
			WavRenvatecEngWrapper.WANALYZER_BUDDY_TEXT_DLL settingsDLL = new WavRenvatecEngWrapper.WANALYZER_BUDDY_TEXT_DLL();
			//
			settingsDLL.colorText = ColorToInt(settings.colorText);
			settingsDLL.colorTextOutline = ColorToInt(settings.colorTextOutline);
			settingsDLL.nOutlineWidth = settings.nOutlineWidth;
			settingsDLL.nTranspFactor = settings.nTranspFactor;
			settingsDLL.nAlignment = (int)settings.nAlignment;
			//
			short nKeepVisible;
			if (!settings.bKeepVisible) nKeepVisible = 0; else nKeepVisible=1;
			settingsDLL.bKeepVisible = nKeepVisible;
			//
			WavRenvatecEngWrapper.ADJ_LOGFONT_DLL adjFont = new WavRenvatecEngWrapper.ADJ_LOGFONT_DLL();
			LOGFONT lf = new LOGFONT();
			// ToLogFont fills the managed LOGFONT. Its fields are copied one by one into the
			// engine's font layout, without the face name, which is sent separately.
			fontText.ToLogFont ( lf );
			adjFont.lfHeight = lf.lfHeight;
			adjFont.lfWidth = lf.lfWidth;
			adjFont.lfEscapement = lf.lfEscapement;
			adjFont.lfOrientation = lf.lfOrientation;
			adjFont.lfWeight = lf.lfWeight;
			adjFont.lfItalic = lf.lfItalic;
			adjFont.lfUnderline = lf.lfUnderline;
			adjFont.lfStrikeOut = lf.lfStrikeOut;
			adjFont.lfCharSet = lf.lfCharSet;
			adjFont.lfOutPrecision = lf.lfOutPrecision;
			adjFont.lfClipPrecision = lf.lfClipPrecision;
			adjFont.lfQuality = lf.lfQuality;
			adjFont.lfPitchAndFamily = lf.lfPitchAndFamily;
			//
			string strFaceName = fontText.Name;
			
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemBuddyTextSet(m_nWaveAnalyzerUniqueId, 
				nUniqueID, strText, ref settingsDLL, ref adjFont, strFaceName);			
			return m_errorLast;
		}
		/// <summary>
		/// Get text (graphic item type) on a custom instance.
		/// </summary>
		/// <param name="nUniqueID"></param>
		/// <param name="strText"></param>
		/// <param name="fontText"></param>
		/// <returns></returns>
		public enumWanErrorCodes GraphicItemBuddyTextGet(short nUniqueID, 
			ref string strText, ref Font fontText)
		{
			// These sizes are in-out values. The engine overwrites them with the lengths it
			// actually wrote.
			int nSizeOfText = 1024;
			int nSizeOfLpFace = 256;
			char [] lpText = new char[nSizeOfText];
			char [] lpFace = new char[nSizeOfLpFace];
			//
			WavRenvatecEngWrapper.ADJ_LOGFONT_DLL logFont = new WavRenvatecEngWrapper.ADJ_LOGFONT_DLL();
			//
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemBuddyTextGet(m_nWaveAnalyzerUniqueId, 
				nUniqueID, lpText, ref nSizeOfText, ref logFont, lpFace, ref nSizeOfLpFace);
			if (m_errorLast != enumWanErrorCodes.ERR_WAN_NOERROR) return m_errorLast;
			//
			strText = new string(lpText, 0, nSizeOfText);
			strText = strText.Trim();
			LOGFONT lf = new LOGFONT();
			lf.lfHeight = logFont.lfHeight;
			lf.lfWidth = logFont.lfWidth;
			lf.lfEscapement = logFont.lfEscapement;
			lf.lfOrientation = logFont.lfOrientation;
			lf.lfWeight = logFont.lfWeight;
			lf.lfItalic = logFont.lfItalic;
			lf.lfUnderline = logFont.lfUnderline;
			lf.lfStrikeOut = logFont.lfStrikeOut;
			lf.lfCharSet = logFont.lfCharSet;
			lf.lfOutPrecision = logFont.lfOutPrecision;
			lf.lfClipPrecision = logFont.lfClipPrecision;
			lf.lfQuality = logFont.lfQuality;
			lf.lfPitchAndFamily = logFont.lfPitchAndFamily;
			// The whole face buffer becomes the name. Trim does not strip NUL characters after the
			// name.
			lf.lfFaceName = new string(lpFace);
			lf.lfFaceName = lf.lfFaceName.Trim();
			fontText = LOGFONT.ToFont(lf);
			return m_errorLast;
		}
		/// <summary>
		/// Set text (graphic item type) on a custom instance.
		/// </summary>
		/// <param name="nUniqueID"></param>
		/// <param name="settings"></param>
		/// <returns></returns>
		public enumWanErrorCodes GraphicItemBuddyTextParamsSet(short nUniqueID, WANALYZER_BUDDY_TEXT settings)
		{
			WavRenvatecEngWrapper.WANALYZER_BUDDY_TEXT_DLL settingsDLL = new WavRenvatecEngWrapper.WANALYZER_BUDDY_TEXT_DLL();
			//
			settingsDLL.colorText = ColorToInt(settings.colorText);
			settingsDLL.colorTextOutline = ColorToInt(settings.colorTextOutline);
			settingsDLL.nOutlineWidth = settings.nOutlineWidth;
			settingsDLL.nTranspFactor = settings.nTranspFactor;
			settingsDLL.nAlignment = (int)settings.nAlignment;
			//
			short nKeepVisible;
			if (!settings.bKeepVisible) nKeepVisible = 0; else nKeepVisible=1;
			settingsDLL.bKeepVisible = nKeepVisible;		
			//
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemBuddyTextSetParams(m_nWaveAnalyzerUniqueId, 
				nUniqueID, ref settingsDLL);			
			return m_errorLast;
		}
		/// <summary>
		/// Get text (graphic item type) on a custom instance.
		/// </summary>
		public enumWanErrorCodes GraphicItemBuddyTextParamsGet(short nUniqueID, ref WANALYZER_BUDDY_TEXT settings)
		{
			WavRenvatecEngWrapper.WANALYZER_BUDDY_TEXT_DLL settingsDLL = new WavRenvatecEngWrapper.WANALYZER_BUDDY_TEXT_DLL();
			//
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemBuddyTextGetParams(m_nWaveAnalyzerUniqueId, 
				nUniqueID, ref settingsDLL);									   
			if (m_errorLast != enumWanErrorCodes.ERR_WAN_NOERROR) return m_errorLast;
			//
			IntToColor (settingsDLL.colorText, ref settings.colorText);
			IntToColor (settingsDLL.colorTextOutline, ref settings.colorTextOutline);
			settings.nOutlineWidth = settingsDLL.nOutlineWidth;
			settings.nTranspFactor = settingsDLL.nTranspFactor;
			settings.nAlignment = (enumBuddyAlignment)settingsDLL.nAlignment;
			//
			settings.bKeepVisible = (settingsDLL.bKeepVisible==1?true:false); 
			return m_errorLast;
		}

		/// <summary>
		/// Remove a graphic item.
		/// </summary>
		/// <param name="nUniqueID"></param>
		/// <returns></returns>
		public enumWanErrorCodes GraphicItemRemove(short nUniqueID)
		{
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemRemove(m_nWaveAnalyzerUniqueId, nUniqueID);						
			return m_errorLast;
		}
		/// <summary>
		/// Set the horizontal position of a graphic item.
		/// </summary>
		/// <param name="nUniqueID"></param>
		/// <param name="nStartPosInMs"></param>
		/// <param name="nEndPosInMs"></param>
		/// <returns></returns>
		public enumWanErrorCodes GraphicItemHorzPositionSet(short nUniqueID, int nStartPosInMs, int nEndPosInMs)
		{
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemPositionSet(m_nWaveAnalyzerUniqueId, 
				nUniqueID, nStartPosInMs, nEndPosInMs); 						
			return m_errorLast;
		}
		/// <summary>
		/// Get the horizontal position of a graphic item.
		/// </summary>
		/// <param name="nUniqueID"></param>
		/// <param name="nStartPosInMs"></param>
		/// <param name="nEndPosInMs"></param>
		/// <returns></returns>
		public enumWanErrorCodes GraphicItemHorzPositionGet(short nUniqueID, ref int nStartPosInMs, ref int nEndPosInMs)
		{
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemPositionGet (m_nWaveAnalyzerUniqueId, 
				nUniqueID, ref nStartPosInMs, ref nEndPosInMs); 			
			return m_errorLast;
		}
		/// <summary>
		/// Set the vertial position of a graphic item.
		/// </summary>
		/// <param name="nUniqueID"></param>
		/// <param name="nPosInPerc"></param>
		/// <returns></returns>
		public enumWanErrorCodes GraphicItemVertPositionSet(short nUniqueID, int nPosInPerc)
		{
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemVertPositionSet(m_nWaveAnalyzerUniqueId, 
				nUniqueID, nPosInPerc); 			
			return m_errorLast;
		}
		/// <summary>
		/// Get the vertical position of a graphic item.
		/// </summary>
		/// <param name="nUniqueID"></param>
		/// <param name="nPosInPerc"></param>
		/// <returns></returns>
		public enumWanErrorCodes GraphicItemVertPositionGet(short nUniqueID, ref int nPosInPerc)
		{
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemVertPositionGet(m_nWaveAnalyzerUniqueId, 
				nUniqueID, ref nPosInPerc);									   
			return m_errorLast;
		}
		/// <summary>
		/// Get the friendlyname of a graphic item.
		/// </summary>
		/// <param name="nUniqueId"></param>
		/// <returns></returns>
		public string GraphicItemNameGet(short nUniqueId)
		{
			char [] lpName = new char[1024];
			int nlenBufferName = 1024;
			short nResult=WAV.WaveformAnalyzerGraphicItemGetName(m_nWaveAnalyzerUniqueId, 
				nUniqueId, lpName, ref nlenBufferName);
			// In this engine call, 0 means success and any other value is the error code.
			if (nResult == 0)
			{
				m_errorLast=enumWanErrorCodes.ERR_WAN_NOERROR;
				// The name is cut to the length reported by the engine. On failure an empty string
				// is returned, and LastError holds the code.
				string strName = new string(lpName, 0, nlenBufferName);
				strName = strName.Trim();							  
				return strName;
			}
			else
			{
				m_errorLast=(enumWanErrorCodes)nResult;
				string strName = "";
				return strName;
			}
		}
		/// <summary>
		/// Assign a friendlyname to a graphic item.
		/// </summary>
		/// <param name="nUniqueId"></param>
		/// <param name="strFriendlyName"></param>
		/// <returns></returns>
		public enumWanErrorCodes GraphicItemNameSet(short nUniqueId, string strFriendlyName)
		{
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemSetName(m_nWaveAnalyzerUniqueId, 
				nUniqueId, strFriendlyName);									   
			return m_errorLast;
		}
		/// <summary>
		/// Get the description of a graphic item.
		/// </summary>
		/// <param name="nUniqueId"></param>
		/// <returns></returns>
		public string GraphicItemDescriptionGet(short nUniqueId)
		{	
			char [] lpDescription = new char[1024];
			int nlenBufferDescription = 1024;
			short nResult=WAV.WaveformAnalyzerGraphicItemGetDescription(m_nWaveAnalyzerUniqueId, 
				nUniqueId, lpDescription, ref nlenBufferDescription);
			if (nResult == 0)
			{
				m_errorLast=enumWanErrorCodes.ERR_WAN_NOERROR;
				string strDescription = new string(lpDescription, 0, nlenBufferDescription);
				strDescription = strDescription.Trim();							  
				return strDescription;
			}
			else
			{
				m_errorLast=(enumWanErrorCodes)nResult;
				string strDescription = "";
				return strDescription;
			}
		}
		/// <summary>
		/// Assign a description to a graphic item.
		/// </summary>
		/// <param name="nUniqueId"></param>
		/// <param name="strDescription"></param>
		/// <returns></returns>
		public enumWanErrorCodes GraphicItemDescriptionSet(short nUniqueId, string strDescription)
		{
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemSetDescription(m_nWaveAnalyzerUniqueId, 
				nUniqueId, strDescription);												   
			return m_errorLast;
		}
		/// <summary>
		/// Show/Hide a graphic item.
		/// </summary>
		/// <param name="nUniqueID"></param>
		/// <param name="bShow"></param>
		/// <returns></returns>
		public enumWanErrorCodes GraphicItemShow(short nUniqueID, bool bShow)
		{
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemShow(m_nWaveAnalyzerUniqueId, 
				nUniqueID, bShow);
			return m_errorLast;
		}
		/// <summary>
		/// Get type of a graphic item.
		/// </summary>
		/// <param name="nUniqueID"></param>
		/// <param name="nType"></param>
		/// <returns></returns>
		public enumWanErrorCodes GraphicItemTypeGet(short nUniqueID, ref enumGraphicItemType nType)
		{
			short nTempType=0;
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemGetType(m_nWaveAnalyzerUniqueId, 
				nUniqueID, ref nTempType);
			nType=(enumGraphicItemType)nTempType;
			return m_errorLast;
		}
		/// <summary>
		/// Save all graphic items to file. Serialization is made on gic base.
		/// </summary>
		/// <param name="strPathname"></param>
		/// <returns></returns>
		public enumWanErrorCodes GraphicItemsSave(string strPathname)
		{
			strPathname = CheckUnicodePathname(strPathname, true);
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemsSave(m_nWaveAnalyzerUniqueId, strPathname);						
			return m_errorLast;
		}
		/// <summary>
		/// Load and replate all graphic items from file. Serialization is made on gic base.
		/// </summary>
		/// <param name="strPathname"></param>
		/// <returns></returns>
		public enumWanErrorCodes GraphicItemsLoad(string strPathname)
		{
			strPathname = CheckUnicodePathname(strPathname, false);
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemsLoad(m_nWaveAnalyzerUniqueId, strPathname);						
			return m_errorLast;
		}
		/// <summary>
		/// Load graphic items from a stream.
		/// </summary>
		/// <param name="ms"></param>
		/// <returns></returns>
		public enumWanErrorCodes GraphicItemsLoadFromMemory(System.IO.MemoryStream ms)
		{
			// The stream's Length bytes, from its origin, are the graphic item data.
			byte [] pBuffer = ms.ToArray();
			int nLenBuffer = (int)ms.Length;
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemsLoadFromBuffer(m_nWaveAnalyzerUniqueId, 
				pBuffer, nLenBuffer);						
			return m_errorLast;
		}

		/// <summary>
		/// This function is deprecated. Please use GraphicItemsTypeEnableMouseMove() for same functionality and more control.
		/// Enable or disable mouse move for all graphic items.
		/// </summary>
		/// <param name="nGraphicItemsMask"></param>
		/// <param name="bEnable"></param>
		/// <returns></returns>
		public enumWanErrorCodes GraphicItemsMouseMoveEnable(enumGraphicItemMaskValues nGraphicItemsMask, 
			bool bEnable)
		{
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerEnableGraphicItemsMouseMove(m_nWaveAnalyzerUniqueId, 
				(int)nGraphicItemsMask, bEnable);						
			return m_errorLast;
		}

		/// <summary>
		/// Return count of graphic items indexes of a specific type.
		/// </summary>
		/// <param name="nType">Graphic item type.</param>
		/// <param name="nCount">Returned count of available graphic items of that type</param>
		/// <returns></returns>
		public enumWanErrorCodes GraphicItemsTypeCountGet(enumGraphicItemType nType, ref short nCount)
		{
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemsCountGet(m_nWaveAnalyzerUniqueId, 
				(short)nType, ref nCount);						
			return m_errorLast;
		}
		/// <summary>
		/// Return the unique id of a graphic item of a specific type at index nIndex.
		/// </summary>
		/// <param name="nType">Graphic item type.</param>
		/// <param name="nIndex">Index of graphic items of the specified type (use GraphicItemsTypeCountGet() for getting the
		/// number of graphic items of a specific type).</param>
		/// <param name="nUniqueId">Unique ID of the graphic item that can be used for calling all the other xxxx functions.</param>
		/// <returns></returns>
		public enumWanErrorCodes GraphicItemUniqueIdGet(enumGraphicItemType nType, short nIndex, ref short nUniqueId)
		{
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemUniqueIdGet(m_nWaveAnalyzerUniqueId, 
				(short)nType, nIndex, ref nUniqueId);						
			return m_errorLast;
		}

		/// <summary>
		/// Show or hide a graphic item by its type.
		/// </summary>
		/// <param name="nType">Graphic item type.</param>
		/// <param name="bShow">true or false for showing or hiding them.</param>
		/// <returns></returns>
		public enumWanErrorCodes GraphicItemsTypeShow(enumGraphicItemType nType, bool bShow)
		{
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemsTypeShow(m_nWaveAnalyzerUniqueId, 
				(short)nType, bShow);						
			return m_errorLast;
		}
		/// <summary>
		/// Remove all graphic items of a specific type.
		/// </summary>
		/// <param name="nType">Type of graphic item</param>
		/// <returns></returns>
		public enumWanErrorCodes GraphicItemsTypeRemove(enumGraphicItemType nType)
		{
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGraphicItemsTypeRemove(m_nWaveAnalyzerUniqueId, 
				(short)nType);						
			return m_errorLast;
		}

		/// <summary>
		/// Get general settings.
		/// </summary>
		/// <param name="settings">General settings</param>
		/// <returns></returns>
		public enumWanErrorCodes SettingsGeneralGet(ref WANALYZER_GENERAL_SETTINGS settings)
		{
			WavRenvatecEngWrapper.WANALYZER_GENERAL_SETTINGS_DLL settingsTemp=new WavRenvatecEngWrapper.WANALYZER_GENERAL_SETTINGS_DLL();
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGetGeneralSettings (m_nWaveAnalyzerUniqueId, ref settingsTemp);
			if (m_errorLast != enumWanErrorCodes.ERR_WAN_NOERROR) return m_errorLast;
				#region copy data
			settings.bAppearance3d = (settingsTemp.bAppearance3d==1?true:false); 
			settings.nResolution = (enumAnalyzerResolutions)settingsTemp.nResolution;
			settings.fHorizontalZoomFactor = settingsTemp.fHorizontalZoomFactor;
			settings.fVerticalZoomFactor = settingsTemp.fVerticalZoomFactor;
			settings.nPositionLineWidth = settingsTemp.nPositionLineWidth;
			settings.nPositionLineDashStyle = (enumWaveformLineDashStyles)settingsTemp.nPositionLineDashStyle;
			IntToColor (settingsTemp.colorPositionLine, ref settings.colorPositionLine);
			settings.nPlaybackLineWidth = settingsTemp.nPlaybackLineWidth;
			settings.nPlaybackLineDashStyle = (enumWaveformLineDashStyles)settingsTemp.nPlaybackLineDashStyle;
			settings.bPlaybackLineVisible = (settingsTemp.bPlaybackLineVisible==1?true:false); 
			IntToColor (settingsTemp.colorPlaybackLine, ref settings.colorPlaybackLine);
			//
			settings.nPositionLineHighCap = (enumLineCaps)settingsTemp.nPositionLineHighCap;
			settings.nPositionLineLowCap = (enumLineCaps)settingsTemp.nPositionLineLowCap;
			settings.nPositionLineDashCap = (enumLineDashCaps)settingsTemp.nPositionLineDashCap;
			settings.nPositionLineTranspFactor = settingsTemp.nPositionLineTranspFactor;
			settings.nPlaybackLineHighCap = (enumLineCaps)settingsTemp.nPlaybackLineHighCap;
			settings.nPlaybackLineLowCap = (enumLineCaps)settingsTemp.nPlaybackLineLowCap;
			settings.nPlaybackLineDashCap = (enumLineDashCaps)settingsTemp.nPlaybackLineDashCap;
			settings.nPlaybackLineTranspFactor = settingsTemp.nPlaybackLineTranspFactor;
			//
			settings.bVerticalLinesOnTimeRuler = (settingsTemp.bVerticalLinesOnTimeRuler==1?true:false); 
			//
			settings.bAutoRefresh = (settingsTemp.bAutoRefresh==1?true:false); 
			#endregion
			return m_errorLast;
		}
		/// <summary>
		/// Set general settings.
		/// </summary>
		/// <param name="settings">General settings.</param>
		/// <returns></returns>
		public enumWanErrorCodes SettingsGeneralSet(WANALYZER_GENERAL_SETTINGS settings)
		{			
			WavRenvatecEngWrapper.WANALYZER_GENERAL_SETTINGS_DLL settingsTemp = new WavRenvatecEngWrapper.WANALYZER_GENERAL_SETTINGS_DLL();
			#region copy data from user's variable.
			// Managed booleans are written as short 1 or 0 to match the engine structure.
			settingsTemp.bAppearance3d = (settings.bAppearance3d==true?(short)1:(short)0); 
			settingsTemp.nResolution = (int)settings.nResolution;
			settingsTemp.fHorizontalZoomFactor = settings.fHorizontalZoomFactor;
			settingsTemp.fVerticalZoomFactor = settings.fVerticalZoomFactor;
			settingsTemp.nPositionLineWidth = settings.nPositionLineWidth;
			settingsTemp.nPositionLineDashStyle = (int)settings.nPositionLineDashStyle;
			settingsTemp.colorPositionLine = ColorToInt (settings.colorPositionLine);
			settingsTemp.bPlaybackLineVisible = (settings.bPlaybackLineVisible==true?(short)1:(short)0); 
			settingsTemp.nPlaybackLineWidth = settings.nPlaybackLineWidth;
			settingsTemp.nPlaybackLineDashStyle = (int)settings.nPlaybackLineDashStyle;
			settingsTemp.colorPlaybackLine = ColorToInt (settings.colorPlaybackLine);
			//
			settingsTemp.nPositionLineHighCap = (int)settings.nPositionLineHighCap;
			settingsTemp.nPositionLineLowCap = (int)settings.nPositionLineLowCap; 
			settingsTemp.nPositionLineDashCap = (int)settings.nPositionLineDashCap;
			settingsTemp.nPositionLineTranspFactor = settings.nPositionLineTranspFactor; 
			settingsTemp.nPlaybackLineHighCap = (int)settings.nPlaybackLineHighCap; 
			settingsTemp.nPlaybackLineLowCap = (int)settings.nPlaybackLineLowCap; 
			settingsTemp.nPlaybackLineDashCap = (int)settings.nPlaybackLineDashCap;
			settingsTemp.nPlaybackLineTranspFactor = settings.nPlaybackLineTranspFactor; 
			//
			settingsTemp.bVerticalLinesOnTimeRuler = (settings.bVerticalLinesOnTimeRuler==true?(short)1:(short)0);
			//
			settingsTemp.bAutoRefresh = (settings.bAutoRefresh==true?(short)1:(short)0); 
			#endregion
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerSetGeneralSettings(m_nWaveAnalyzerUniqueId, ref settingsTemp);
			return m_errorLast;
		}

		/// <summary>
		/// Get scrollbars settings.
		/// </summary>
		/// <param name="settings">Scrollbars settings.</param>
		/// <returns></returns>
		public enumWanErrorCodes SettingsScrollbarsGet(ref WANALYZER_SCROLLBARS_SETTINGS settings)
		{
			WavRenvatecEngWrapper.WANALYZER_SCROLLBARS_SETTINGS_DLL settingsTemp=new WavRenvatecEngWrapper.WANALYZER_SCROLLBARS_SETTINGS_DLL();
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGetScrollbarsSettings (m_nWaveAnalyzerUniqueId, ref settingsTemp);
			if (m_errorLast != enumWanErrorCodes.ERR_WAN_NOERROR) return m_errorLast;
			#region copy data
			settings.nHeightInPixels = settingsTemp.nHeightInPixels;
			settings.nType = (enumWaveScrollbarType)settingsTemp.nType;
			settings.nGraphicItemsMask = (enumGraphicItemMaskValues)settingsTemp.nGraphicItemsMask;
			settings.bVisibleTop = (settingsTemp.bVisibleTop==1?true:false); 
			settings.bVisibleBottom = (settingsTemp.bVisibleBottom==1?true:false);
			IntToColor (settingsTemp.colorBackground, ref settings.colorBackground);
			IntToColor (settingsTemp.colorThumb, ref settings.colorThumb);
			IntToColor (settingsTemp.colorVisibleRange, ref settings.colorVisibleRange);
			settings.nVisibleRangeType = (enumScrollbarWaveVisibleRangeType)settingsTemp.nVisibleRangeType;
			settings.nVisibleRangeTranspGlassFactor = settingsTemp.nVisibleRangeTranspGlassFactor;
			settings.nVisibleRangeLinesWidth = settingsTemp.nVisibleRangeLinesWidth;
			settings.nTransparentGlassType = (enumTranspGlassType)settingsTemp.nTransparentGlassType;
			settings.nTransparentGlassPos3D = settingsTemp.nTransparentGlassPos3D;
			settings.bTransparentGlassInvert3D = (settingsTemp.bTransparentGlassInvert3D==1?true:false); 
			#endregion
			return m_errorLast;
		}
	
		/// <summary>
		/// Set scrollbars settings.
		/// </summary>
		/// <param name="settings">General settings.</param>
		/// <returns></returns>
		public enumWanErrorCodes SettingsScrollbarsSet(WANALYZER_SCROLLBARS_SETTINGS settings)
		{			
			WavRenvatecEngWrapper.WANALYZER_SCROLLBARS_SETTINGS_DLL settingsTemp = new WavRenvatecEngWrapper.WANALYZER_SCROLLBARS_SETTINGS_DLL();
			#region copy data from user's variable.
			settingsTemp.nHeightInPixels = settings.nHeightInPixels;
			settingsTemp.nType = (int)settings.nType;
			settingsTemp.nGraphicItemsMask = (int)settings.nGraphicItemsMask;
			settingsTemp.bVisibleTop = (settings.bVisibleTop==true?(short)1:(short)0);
			settingsTemp.bVisibleBottom = (settings.bVisibleBottom==true?(short)1:(short)0);
			settingsTemp.colorBackground = ColorToInt (settings.colorBackground);
			settingsTemp.colorThumb = ColorToInt (settings.colorThumb);
			settingsTemp.colorVisibleRange = ColorToInt (settings.colorVisibleRange);
			settingsTemp.nVisibleRangeType = (int)settings.nVisibleRangeType;
			settingsTemp.nVisibleRangeTranspGlassFactor = settings.nVisibleRangeTranspGlassFactor;
			settingsTemp.nVisibleRangeLinesWidth = settings.nVisibleRangeLinesWidth;
			settingsTemp.nTransparentGlassType = (int)settings.nTransparentGlassType;
			settingsTemp.nTransparentGlassPos3D = settings.nTransparentGlassPos3D;
			settingsTemp.bTransparentGlassInvert3D = (settings.bTransparentGlassInvert3D==true?(short)1:(short)0);
			#endregion
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerSetScrollbarsSettings(m_nWaveAnalyzerUniqueId, ref settingsTemp);
			return m_errorLast;
		}

		/// <summary>
		/// Get rulers settings.
		/// </summary>
		/// <param name="settings">Rulers settings.</param>
		/// <param name="fontText">Font settings</param>
		/// <returns></returns>
		public enumWanErrorCodes SettingsRulersGet(ref WANALYZER_RULERS_SETTINGS settings, ref Font fontText)
		{
			//char array.
			int maxNetString=256;
			char [] charArray	=	new char[maxNetString];
			//
			WavRenvatecEngWrapper.WANALYZER_RULERS_SETTINGS_DLL settingsTemp=new WavRenvatecEngWrapper.WANALYZER_RULERS_SETTINGS_DLL();
			//
			WavRenvatecEngWrapper.ADJ_LOGFONT_DLL adjLogFont = new WavRenvatecEngWrapper.ADJ_LOGFONT_DLL();
			// maxNetString is in-out. It starts as the capacity of charArray (256).
			m_errorLast =(enumWanErrorCodes)WAV.WaveformAnalyzerGetRulersSettings (m_nWaveAnalyzerUniqueId, ref settingsTemp, ref adjLogFont, charArray, ref maxNetString);
			LOGFONT lf = new LOGFONT();

			if (m_errorLast != enumWanErrorCodes.ERR_WAN_NOERROR) return m_errorLast;
			#region copy data
			settings.nAmplitudeScale = (enumVolumeScales)settingsTemp.nAmplitudeScale;
			settings.bVisibleLeft = (settingsTemp.bVisibleLeft==1?true:false); 
			settings.bTicksLeft = (settingsTemp.bTicksLeft==1?true:false); 
			settings.bVisibleRight = (settingsTemp.bVisibleRight==1?true:false); 
			settings.bTicksRight = (settingsTemp.bTicksRight==1?true:false); 
			settings.bVisibleTop = (settingsTemp.bVisibleTop==1?true:false); 
			settings.bTicksTop = (settingsTemp.bTicksTop==1?true:false); 
			settings.bVisibleBottom = (settingsTemp.bVisibleBottom==1?true:false); 
			settings.bTicksBottom = (settingsTemp.bTicksBottom==1?true:false); 
			IntToColor (settingsTemp.colorBackground, ref settings.colorBackground);
			IntToColor (settingsTemp.colorTicks, ref settings.colorTicks);
			IntToColor (settingsTemp.colorText, ref settings.colorText);
			settings.nTopRulerHeightInPix = settingsTemp.nTopRulerHeightInPix;
			settings.nBottomRulerHeightInPix = settingsTemp.nBottomRulerHeightInPix;
			settings.nVertRulerWidthInPix = settingsTemp.nVertRulerWidthInPix;
			settings.fTimeTicksFrequencyInPix = settingsTemp.fTimeTicksFrequencyInPix;
			lf.lfHeight = adjLogFont.lfHeight;
			lf.lfWidth = adjLogFont.lfWidth;
			lf.lfEscapement = adjLogFont.lfEscapement;
			lf.lfOrientation = adjLogFont.lfOrientation;
			lf.lfWeight = adjLogFont.lfWeight;
			lf.lfItalic = adjLogFont.lfItalic;
			lf.lfUnderline = adjLogFont.lfUnderline;
			lf.lfStrikeOut = adjLogFont.lfStrikeOut;
			lf.lfCharSet = adjLogFont.lfCharSet;
			lf.lfOutPrecision = adjLogFont.lfOutPrecision;
			lf.lfClipPrecision = adjLogFont.lfClipPrecision;
			lf.lfQuality = adjLogFont.lfQuality;
			lf.lfPitchAndFamily = adjLogFont.lfPitchAndFamily;
			lf.lfFaceName = new string(charArray);
			lf.lfFaceName = lf.lfFaceName.Trim();
			fontText = LOGFONT.ToFont(lf);

			#endregion
		
			return m_errorLast;
		}

		/// <summary>
		/// Set rulers settings.
		/// </summary>
		/// <param name="settings">Rulers settings.</param>
		/// <param name="fontText">Font settings.</param>
		/// <returns></returns>
		public enumWanErrorCodes SettingsRulersSet(WANALYZER_RULERS_SETTINGS settings , Font fontText)
		{			
			WavRenvatecEngWrapper.WANALYZER_RULERS_SETTINGS_DLL settingsTemp = new WavRenvatecEngWrapper.WANALYZER_RULERS_SETTINGS_DLL();
			#region copy data from user's variable.
			settingsTemp.nAmplitudeScale = (int)settings.nAmplitudeScale;
			settingsTemp.bVisibleLeft = (settings.bVisibleLeft==true?(short)1:(short)0);
			settingsTemp.bTicksLeft = (settings.bTicksLeft==true?(short)1:(short)0);
			settingsTemp.bVisibleRight = (settings.bVisibleRight==true?(short)1:(short)0);
			settingsTemp.bTicksRight = (settings.bTicksRight==true?(short)1:(short)0);
			settingsTemp.bVisibleTop = (settings.bVisibleTop==true?(short)1:(short)0);
			settingsTemp.bTicksTop = (settings.bTicksTop==true?(short)1:(short)0);
			settingsTemp.bVisibleBottom = (settings.bVisibleBottom==true?(short)1:(short)0);
			settingsTemp.bTicksBottom = (settings.bTicksBottom==true?(short)1:(short)0);
			settingsTemp.colorBackground = ColorToInt (settings.colorBackground);
			settingsTemp.colorTicks = ColorToInt (settings.colorTicks);
			settingsTemp.colorText = ColorToInt (settings.colorText);
			settingsTemp.nTopRulerHeightInPix = settings.nTopRulerHeightInPix;
			settingsTemp.nBottomRulerHeightInPix = settings.nBottomRulerHeightInPix;
			settingsTemp.nVertRulerWidthInPix = settings.nVertRulerWidthInPix;
			settingsTemp.fTimeTicksFrequencyInPix = settings.fTimeTicksFrequencyInPix;

			// ToHfont creates a GDI font handle, and that handle is narrowed to int before being
			// passed to the engine.
			int hFont=(int)(fontText.ToHfont());
		
			#endregion
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerSetRulersSettings(m_nWaveAnalyzerUniqueId, ref settingsTemp, hFont);
			return m_errorLast;
		}

		/// <summary>
		/// Get waveform settings.
		/// </summary>
		/// <param name="settings">Waveform settings</param>
		/// <returns></returns>
		public enumWanErrorCodes SettingsWaveGet(ref WANALYZER_WAVEFORM_SETTINGS settings)
		{
			WavRenvatecEngWrapper.WANALYZER_WAVEFORM_SETTINGS_DLL settingsTemp=new WavRenvatecEngWrapper.WANALYZER_WAVEFORM_SETTINGS_DLL();
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGetWaveSettings (m_nWaveAnalyzerUniqueId, ref settingsTemp);
			if (m_errorLast != enumWanErrorCodes.ERR_WAN_NOERROR) return m_errorLast;
			#region copy data
			settings.nStereoVisualizationMode = (enumWaveformStereoModes)settingsTemp.nStereoVisualizationMode;
			IntToColor (settingsTemp.colorWaveLinePeak, ref settings.colorWaveLinePeak);
			IntToColor (settingsTemp.colorWaveLineCenter, ref settings.colorWaveLineCenter);
			settings.nWaveLineIntensityFactor = settingsTemp.nWaveLineIntensityFactor;
			IntToColor (settingsTemp.colorWaveBackground, ref settings.colorWaveBackground);
			settings.bUseHalfColorsForPeaks = (settingsTemp.bUseHalfColorsForPeaks==1?true:false); 
			settings.nSelectionMode = (enumWaveformSelectionMode)settingsTemp.nSelectionMode;
			IntToColor (settingsTemp.colorWaveLineSelPeak, ref settings.colorWaveLineSelPeak);
			IntToColor (settingsTemp.colorWaveLineSelCenter, ref settings.colorWaveLineSelCenter);
			IntToColor (settingsTemp.colorWaveSelBackground, ref settings.colorWaveSelBackground);
			IntToColor (settingsTemp.colorTransparentGlass, ref settings.colorTransparentGlass);
			settings.nTransparentGlassFactor = settingsTemp.nTransparentGlassFactor;
			IntToColor (settingsTemp.colorVolumeLevelLine, ref settings.colorVolumeLevelLine);
			IntToColor (settingsTemp.colorTimeLine, ref settings.colorTimeLine);
			settings.nTransparentGlassType = (enumTranspGlassType)settingsTemp.nTransparentGlassType;
			settings.nTransparentGlassPos3D = settingsTemp.nTransparentGlassPos3D;
			settings.bTransparentGlassInvert3D = (settingsTemp.bTransparentGlassInvert3D==1?true:false); 
			settings.bDrawLinesOverWave = (settingsTemp.bDrawLinesOverWave==1?true:false); 
			#endregion
			return m_errorLast;
		}

		/// <summary>
		/// Set waveform settings.
		/// </summary>
		/// <param name="settings">Waveform settings.</param>
		/// <returns></returns>
		public enumWanErrorCodes SettingsWaveSet(WANALYZER_WAVEFORM_SETTINGS settings)
		{
			WavRenvatecEngWrapper.WANALYZER_WAVEFORM_SETTINGS_DLL settingsTemp = new WavRenvatecEngWrapper.WANALYZER_WAVEFORM_SETTINGS_DLL();
			#region copy data from user's variable.
			settingsTemp.nStereoVisualizationMode = (int)settings.nStereoVisualizationMode;
			settingsTemp.colorWaveLinePeak = ColorToInt (settings.colorWaveLinePeak);
			settingsTemp.colorWaveLineCenter = ColorToInt (settings.colorWaveLineCenter);
			settingsTemp.nWaveLineIntensityFactor = settings.nWaveLineIntensityFactor;
			settingsTemp.colorWaveBackground = ColorToInt (settings.colorWaveBackground);
			settingsTemp.bUseHalfColorsForPeaks = (settings.bUseHalfColorsForPeaks==true?(short)1:(short)0);
			// nSelectionMode is cast to short, while the other enums in this structure are cast to
			// int. This follows the engine structure's field types.
			settingsTemp.nSelectionMode = (short)settings.nSelectionMode;
			settingsTemp.colorWaveLineSelPeak = ColorToInt (settings.colorWaveLineSelPeak);
			settingsTemp.colorWaveLineSelCenter = ColorToInt (settings.colorWaveLineSelCenter);
			settingsTemp.colorWaveSelBackground = ColorToInt (settings.colorWaveSelBackground);
			settingsTemp.colorTransparentGlass = ColorToInt (settings.colorTransparentGlass);
			settingsTemp.nTransparentGlassFactor = settings.nTransparentGlassFactor;
			settingsTemp.colorVolumeLevelLine = ColorToInt (settings.colorVolumeLevelLine);
			settingsTemp.colorTimeLine = ColorToInt (settings.colorTimeLine);
			settingsTemp.nTransparentGlassType = (int)settings.nTransparentGlassType;
			settingsTemp.nTransparentGlassPos3D = settings.nTransparentGlassPos3D;
			settingsTemp.bTransparentGlassInvert3D = (settings.bTransparentGlassInvert3D==true?(short)1:(short)0);
			settingsTemp.bDrawLinesOverWave = (settings.bDrawLinesOverWave==true?(short)1:(short)0);
			#endregion
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerSetWaveSettings(m_nWaveAnalyzerUniqueId, ref settingsTemp);
			return m_errorLast;
		}

		/// <summary>
		/// Save settings.
		/// </summary>
		/// <param name="strPathname"></param>
		/// <returns></returns>
		public enumWanErrorCodes SettingsSave(string strPathname)
		{
			strPathname = CheckUnicodePathname(strPathname, true);
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerSaveSettings(m_nWaveAnalyzerUniqueId, strPathname);								
			return m_errorLast;
		}
		/// <summary>
		/// Load settings.
		/// </summary>
		/// <param name="strPathname"></param>
		/// <returns></returns>
		public enumWanErrorCodes SettingsLoad(string strPathname)
		{
			strPathname = CheckUnicodePathname(strPathname, false);
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerLoadSettings(m_nWaveAnalyzerUniqueId, strPathname);						
			return m_errorLast;
		}
		/// <summary>
		/// Load settings from memory.
		/// </summary>
		/// <param name="ms"></param>
		/// <returns></returns>
		public enumWanErrorCodes SettingsLoadFromMemory(System.IO.MemoryStream ms)
		{
			byte [] pBuffer = ms.ToArray();
			int nLenBuffer = (int)ms.Length;
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerLoadSettingsFromBuffer(m_nWaveAnalyzerUniqueId, 
				pBuffer, nLenBuffer);						
			return m_errorLast;
		}
		/// <summary>
		/// Load settings from string formatted as settings. 
		/// </summary>
		/// <param name="strSetting"></param>
		/// <returns></returns>
		public enumWanErrorCodes SettingsLoadFromString(string strSetting)
		{

			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerLoadSettingsFromString(m_nWaveAnalyzerUniqueId, 
				strSetting);						
			return m_errorLast;
		}
		/// <summary>
		/// Reset default settings.
		/// </summary>
		/// <returns></returns>
		public enumWanErrorCodes SettingsReset()
		{
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerResetSettings(m_nWaveAnalyzerUniqueId);						
			return m_errorLast;
		}
		/// <summary>
		/// Save peaks to disk.
		/// </summary>
		/// <param name="strPathname"></param>
		/// <returns></returns>
		public enumWanErrorCodes PeaksSave(string strPathname)
		{
			strPathname = CheckUnicodePathname(strPathname, true);
			m_errorLast = (enumWanErrorCodes)WAV.SoundWaveformPeaksSave(m_nWaveAnalyzerUniqueId, strPathname);												   
			return m_errorLast;
		}
		/// <summary>
		/// Load peaks from disk.
		/// </summary>
		/// <param name="strPathname"></param>
		/// <returns></returns>
		public enumWanErrorCodes PeaksLoad(string strPathname)
		{
			strPathname = CheckUnicodePathname(strPathname, false);
			m_errorLast = (enumWanErrorCodes)WAV.SoundWaveformPeaksLoad(m_nWaveAnalyzerUniqueId, strPathname);
			return m_errorLast;
		}

		/// <summary>
		/// Get sound duration.
		/// </summary>
		/// <param name="nDuration"></param>
		/// <returns></returns>
		public enumWanErrorCodes GetAnalyzedSoundDuration(ref int nDuration)
		{
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerGetSoundDurationMs(m_nWaveAnalyzerUniqueId, ref nDuration);
			return m_errorLast;
		}

		/// <summary>
		/// Convert ms in a time formatted to string which can be set to any hour, minute, second, ms settings.
		/// This is a NET implementation of the same function which is in C (VB or VC++), it have identical parameters and use the same 
		/// szBuffer. Please see the UG.PDF for more informations. Here the only difference is the return parameter which is after
		/// the fTimeInMs.
		/// </summary>
		/// <param name="fTimeInMs"></param>
		/// <param name="bShowHour"></param>
		/// <param name="bShowMs"></param>
		/// <param name="strHourSeparator"></param>
		/// <param name="strMsSeparator"></param>
		/// <param name="nNumberOfMsDigits"></param>
		/// <returns></returns>
		public string FromMsToFormattedTime(double fTimeInMs, bool bShowHour, bool bShowMs, 
			string strHourSeparator, string strMsSeparator, int nNumberOfMsDigits)
		{
			// szBuffer is the shared 1024-char field, so calls that reuse it are not independent
			// of each other. The limit of 1024 passed here must match its length.
			int nResult = WAV.GetFormattedTimeFloat (fTimeInMs, szBuffer, 1024, bShowHour, bShowMs,
				strHourSeparator, strMsSeparator, (short)nNumberOfMsDigits);
			if (nResult == 0)
			{
				m_errorLast=enumWanErrorCodes.ERR_WAN_NOERROR; 
				// Only the text before the terminator is taken, so characters left over from an
				// earlier, longer result are not returned.
				String s = new String(szBuffer).Split('\0')[0];
				s = s.Trim (); 
				return s;
			}
			else 
			{
				m_errorLast=(enumWanErrorCodes)nResult; 
				string strTime = "";
				return strTime;
			}
		}

		/// <summary>
		/// Return total supported raw modes.
		/// </summary>
		/// <param name="nRawModesCount"></param>
		/// <returns></returns>
		public enumWanErrorCodes GetSupportedRawModesCount(ref int nRawModesCount)
		{
			m_errorLast = (enumWanErrorCodes) WAV.GetRawModesCount (ref nRawModesCount);
			return m_errorLast;
		}
		/// <summary>
		/// Return index text description of all supported raw modes.
		/// Use in a cycle calling this function while m_errorLast == 0.
		/// </summary>
		/// <param name="nRawModeIndex"></param>
		/// <returns></returns>
		public string GetSupportedRawModeDesc(int nRawModeIndex)
		{
			// Callers loop over the index until a nonzero result ends the list. Each call
			// overwrites the shared szBuffer.
			int result = WAV.GetRawModeDesc (nRawModeIndex, szBuffer, 1024);
			if (result == 0)
			{
				m_errorLast=enumWanErrorCodes.ERR_WAN_NOERROR; 
				String s = new String(szBuffer).Split('\0')[0];
				s = s.Trim (); 
				return s;
			}
			else 
			{
				m_errorLast=(enumWanErrorCodes)result; 
				string strText = "";
				return strText;
			}
		}
	
		/// <summary>
		/// Set playback position.
		/// </summary>
		/// <param name="nPosition"></param>
		/// <returns></returns>
		public enumWanErrorCodes PlaybackPositionSet(int nPosition)
		{
			//
			m_errorLast = (enumWanErrorCodes) WAV.WaveformAnalyzerCurrentPlaybackPosSet(m_nWaveAnalyzerUniqueId, 
				nPosition);
			return m_errorLast;
		}

		/// <summary>
		/// Return playback position.
		/// </summary>
		/// <param name="nPosition"></param>
		/// <returns></returns>
		public enumWanErrorCodes PlaybackPositionGet(ref int nPosition)
		{
			m_errorLast = (enumWanErrorCodes) WAV.WaveformAnalyzerCurrentPlaybackPosGet(m_nWaveAnalyzerUniqueId, 
				ref nPosition);
			return m_errorLast;
		}

		/// <summary>
		/// Run again the last session. This can be used for refreshing settings in the current instance where
		/// we want to alter the graphic items settings internally (from within a VB/C#/C++). The DLL reload the media
		/// file again from memory loaded by the last time.
		/// Developer must call AnalyzeLastSessionAgain for checking the results. 
		/// </summary>
		/// <returns></returns>
		public enumWanErrorCodes AnalyzeLastSessionAgain()
		{
			m_errorLast = (enumWanErrorCodes)WAV.AnalyzeAgainLastSession(m_nWaveAnalyzerUniqueId);						
			return m_errorLast;
		}

		/// <summary>
		/// Use this function if you need to load in the instance the raw media file of another instance.
		/// For example you have one control loaded with an mp3 and you don't want to load again the file.
		/// Simply pass the handle of the window of the control already loaded with a raw file sound using
		/// handle nHandle.
		/// </summary>
		/// <param name="hWndSourceInstance"></param>
		/// <returns></returns>
		public enumWanErrorCodes SoundAnalysisCopyFromOtherInstance(System.IntPtr hWndSourceInstance)
		{
			m_errorLast = (enumWanErrorCodes)WAV.SoundAnalysisCopy(m_nWaveAnalyzerUniqueId, (int)hWndSourceInstance);						
			return m_errorLast;
		}

		/// <summary>
		/// A custom paint function: int f(WANALYZER_PAINT_STRUCT*), given the paint structure's address.
		/// </summary>
		public delegate int DrawCallbackFunction(IntPtr pPaintStruct);

		/// <summary>
		/// This is an advanced but highly funciotnal option which bring advanced developers to the possibility of handle the rendering in a more custmoized way.
		/// Here is how to use it. First get a pointer of the function inside the main aplication which is bassed by the DLL as argument. No export/import is required,
		/// simply be sure that the function is accessible as void*.
		/// Next sample is a sample function used for replacing the upper thumb image in the multilpay sample.
		/// 		int MyCircleDrawer(WANALYZER_PAINT_STRUCT* pPaintStruct)
		///		{
		///		    Graphics graphic = Graphics.FromHdc((IntPtr)(pPaintStruct.hrContext.ToInt32()));	
		///			Image img = grThumb_1.OutputImage;
		///			graphic.DrawImage(img, 6, 6, 22,22); 
		///			return 0;
		///		}
		/// In the case user need to use this feature it is possible to ask for a specific image to be used after instance creation but before the control was loaded and 
		/// an instance was assigned to it.
		/// If you specify 256x256 32bit images they will be scaled to the control size automatically. This is required as we need to speed processing at maximum.
		/// </summary>
		/// <param name="pFunction">Function handler.</param>
		/// <returns>Standard return values can be used. See enumWanErrorCodes.</returns>
		public enumWanErrorCodes SetCustomPaintFunction(DrawCallbackFunction pFunction)
		{
			m_errorLast = (enumWanErrorCodes)WAV.SetCustomPaintFunction (m_nWaveAnalyzerUniqueId, pFunction);
			return m_errorLast;
		}

		/// <summary>
		/// Enable the DLL internal automatic wave analysis when loading a sound. This function can be also used 
		/// for disabling the auto analysis, please see parameter bEnable.
		/// In this version there is not a way for removing the peak array without deleting an instance and re-initializing 
		/// the DLL passing empty values, in the next version we will provide this option.
		/// </summary>
		/// <param name="bEnable">True for enabling, false for disabling (WARNING false used here will remove all the peak array).
		/// When disabling is not possible to remove the current array of peaks.</param>
		/// <returns>Standard return values can be used. See enumWanErrorCodes.</returns>
		public enumWanErrorCodes EnableAutoWaveAnalysisOnLoad(bool bEnable)
		{
			m_errorLast = (enumWanErrorCodes)WAV.AutoWaveAnalysisOnLoadEnable(m_nWaveAnalyzerUniqueId, bEnable);
			return m_errorLast;
		}

		/// <summary>
		/// Add a time offset in ms to the time ruler. This can be used for showing a different time when scrolling the 
		/// wave section.
		/// </summary>
		/// <param name="nTimeOffsetInMs">Time offset in ms.</param>
		/// <returns>Standard return values can be used. See enumWanErrorCodes.</returns>
		public enumWanErrorCodes SettingsRulersTimeOffsetSet(int nTimeOffsetInMs)
		{
			m_errorLast = (enumWanErrorCodes)WAV.WaveformAnalyzerTimeRulersOffsetSet(m_nWaveAnalyzerUniqueId, nTimeOffsetInMs);
			return m_errorLast;
		}

		/// <summary>
		/// Process sound analysis on a section of the wave instead of the entire wave.
		/// Sometimes it is not always a good idea to analyze the entire wave which is 3-4 hours long
		/// and for DLL limitations its final size can be estimated always almost as 8 times the file size.
		/// So, a 35MB file => 280MB of PCM data!! at the end if you have to use this function. If file start position  and 
		/// file end position are specified both as -1, the DLL will analyze all the earlier specified range.
		/// </summary>
		/// <param name="nStartPositionInMs">Start position(set 0 for the file begin otherwise a different valure in ms is required). 
		/// -1 for use the current settings.</param>
		/// <param name="nEndPositionInMs">End position(ichosolutely required). -1 for use the current settings.</param>
		/// <returns></returns>
		public enumWanErrorCodes AnalyzeSoundFromFileRangeSet(int nStartPositionInMs, int nEndPositionInMs)
		{
			m_errorLast = (enumWanErrorCodes)WAV.AnalyzeSoundFromFileRangeSet (m_nWaveAnalyzerUniqueId, 
				nStartPositionInMs, nEndPositionInMs);
			return m_errorLast;
		}

		#endregion

		#region Utilities.
		internal int ColorToInt(Color color)
		{
			// Color.Empty is mapped to -1, and IntToColor and GetRGB map -1 back to "no color".
			// The alpha channel is dropped.
			if(color.IsEmpty) return -1;
			// R goes in bits 0-7, G in bits 8-15 and B in bits 16-23. For example, R=10, G=20,
			// B=30 gives 0x1E140A, which is 1971210.
			int myColor = 0;
			myColor|=color.R;
			myColor|=color.G<<8;
			myColor|=color.B<<16;
			return myColor;
		}

		internal void IntToColor(int color32, ref Color color)
		{
			//this function is based on GetBValue, GetGValue and GetRValue of the window api
			if (color32 == -1) color = Color.Empty; //-1=nothing
			else color = Color.FromArgb(255,(color32&0x000000FF), (color32&0x0000FF00)>>8, (color32&0x00FF0000)>>16);
		}

		internal bool GetRGB (int colorRGB, out int red, out int green, out int blue)
		{
			red = 0; 
			green = 0; 
			blue = 0; 
			// -1 means no color, and all components stay 0.
			if (colorRGB == -1) return false; //no color.
			red = (colorRGB&0x000000FF);
			green = (colorRGB&0x0000FF00)>>8;
			blue = (colorRGB&0x00FF0000)>>16;
			return true;
		}

		internal string CheckUnicodePathname(string strPathname, bool bForSave)
		{
			// Encoding to ASCII replaces every non-ASCII character with '?'. The string therefore
			// equals the original only when the path is pure ASCII.
			string strTempCheck = System.Text.ASCIIEncoding.ASCII.GetString(
				System.Text.ASCIIEncoding.ASCII.GetBytes(strPathname));
			if (strTempCheck == strPathname) return strPathname;
			if (bForSave)
			{
				//This is required, in the case the file doesn't exists the GetShortPathName will not exctract
				//the short name.
				FileStream fTemp = File.Create (strPathname);
				fTemp.Close();
			}
			// The short name buffer holds 255 characters. If the call fails, an empty string is
			// returned, and the engine receives an empty path.
			StringBuilder sName = new StringBuilder(255);
			AudioWaveformAnalyzer.GetShortPathName(strPathname, sName, sName.Capacity);
			return sName.ToString();
		}
	
		[DllImport("User32.Dll")]
		static internal extern IntPtr PostMessage(IntPtr hWnd, int msg, int wParam, int lParam);
		[DllImport("user32.Dll")]
		static internal extern int IsWindow(IntPtr hwnd);
		[DllImport("kernel32.dll")]
		
		static extern uint SleepEx(uint dwMilliseconds, bool bAlertable); 

		#endregion

		#region Path utilities

		[DllImport("kernel32.dll", CharSet = CharSet.Auto)]
		static internal extern int GetShortPathName([MarshalAs(UnmanagedType.LPTStr)]string path,
			[MarshalAs(UnmanagedType.LPTStr)] StringBuilder shortPath, int shortPathLength); 

		#endregion

		#region Editor support

		/// <summary>
		/// Start a dialog editor.
		/// </summary>
		/// <param name="nAnalyzerUniqueId"></param>
		/// <param name="pBuffer"></param>
		/// <param name="lenBuffer"></param>
		/// <returns></returns>
		internal bool StartEditor(int nAnalyzerUniqueId, char [] pBuffer, int lenBuffer)
		{
			// The lenBuffer argument is not used. The engine is always told that the buffer holds
			// 20000 characters, which matches the buffer AccessVisualEditor allocates.
			int nResult = WAV.StartEditor (nAnalyzerUniqueId, pBuffer, 20000, Size.Width , Size.Height , false);
			// A zero result means the editor was closed without producing settings.
			if (nResult == 0) return false;
			return true;
		}
		/// <summary>
		/// Load graphic items settings from template.
		/// </summary>
		/// <param name="nAnalyzerUniqueId"></param>
		/// <param name="strPathname"></param>
		/// <param name="pBuffer"></param>
		/// <param name="lenBuffer"></param>
		internal void LoadTemplate(int nAnalyzerUniqueId, string strPathname, char [] pBuffer, int lenBuffer)
		{
			strPathname = CheckUnicodePathname(strPathname, false);
			// As with StartEditor, the buffer size sent is always 20000, whatever lenBuffer says.
			WAV.LoadTemplate (nAnalyzerUniqueId, strPathname, pBuffer, 20000);
		}
		/// <summary>
		/// Save graphic items settings as template.
		/// </summary>
		/// <param name="nAnalyzerUniqueId"></param>
		/// <param name="strPathname"></param>
		internal void SaveTemplate(int nAnalyzerUniqueId, string strPathname	)
		{
			strPathname = CheckUnicodePathname(strPathname, true);
			WAV.SaveTemplate (nAnalyzerUniqueId, strPathname);
		}
		/// <summary>
		/// Apply editor changes and refresh the control.
		/// </summary>
		/// <param name="strSettings"></param>
		internal void ApplyEditorChanges(string strSettings)
		{
			SettingsLoadFromString(strSettings ); 
		}

		#endregion
	}
}
