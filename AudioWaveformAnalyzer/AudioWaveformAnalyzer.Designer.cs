using System;
using System.ComponentModel;
using System.Drawing;

namespace AudioWaveformAnalyzer
{
	public partial class AudioWaveformAnalyzer
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private Container components = null;

		#region notifications (callback functions)
		public delegate void EventHandler(object sender, EventArgs e);
		public delegate void WaveAnalysisPercEventHandler(object sender, WaveAnalysisPercEventArgs e);
		public delegate void WaveAnalysisDoneEventHandler(object sender, WaveAnalysisDoneEventArgs e);
		public class WaveAnalysisPercEventArgs : EventArgs
		{
			public short nPercentage;
		}
		public class WaveAnalysisDoneEventArgs : EventArgs
		{
			public int nTotalPeaksDetected;
			public float fPeakDurationInMs;
			public int nMaxPeakLeft;
			public int nMaxPeakRight;
		}
		public delegate void WaveAnalyzerSelectionChangeEventHandler(object sender, WaveAnalyzerSelectionChangeEventArgs e);
		public delegate void WaveAnalyzerDisplayRangeChangeEventHandler(object sender, WaveAnalyzerDisplayRangeChangeEventArgs e);
		public delegate void WaveAnalyzerDisplayWidthChangeEventHandler(object sender, WaveAnalyzerDisplayWidthChangeEventArgs e);
		public delegate void WaveAnalyzerMouseNotificationEventHandler(object sender, WaveAnalyzerMouseNotificationEventArgs e);
		public class WaveAnalyzerSelectionChangeEventArgs : EventArgs
		{
			public bool bSelectionAvailable;
			public int nBeginPosInMs;
			public int nEndPosInMs;
		}
		public class WaveAnalyzerDisplayRangeChangeEventArgs : EventArgs
		{
			public int nBeginPosInMs;
			public int nEndPosInMs;
		}
		public class WaveAnalyzerDisplayWidthChangeEventArgs : EventArgs
		{
			public int nWidthInMs;
			public int nWidthInPixels;
		}
		public class WaveAnalyzerMouseNotificationEventArgs : EventArgs
		{
			public enumMouseActions nAction;
			public uint nFlags;
			public int xPos;
			public int yPos;
			public int nPressPosInPix;
			public int nPressPosInMs;
		}

		public delegate void WaveAnalyzerLineMoveBeginEventHandler(object sender, WaveAnalyzerLineEventArgs e);
		public delegate void WaveAnalyzerLineMovingEventHandler(object sender, WaveAnalyzerLineMovingEventArgs e);
		public delegate void WaveAnalyzerLineMoveEndEventHandler(object sender, WaveAnalyzerLineEventArgs e);
		public delegate void WaveAnalyzerLineReachedEventHandler(object sender, WaveAnalyzerLineEventArgs e);

		public class WaveAnalyzerLineMovedEventArgs : WaveAnalyzerLineEventArgs
		{
			public bool bMovedByCode;
		}
		public class WaveAnalyzerLineMovingEventArgs : WaveAnalyzerLineEventArgs
		{
			public bool bMovedByCode;
		}
		public class WaveAnalyzerLineEventArgs : EventArgs
		{
			public short nUniqueID;
			public int nPosInMs;
	    }

		public delegate void WaveAnalyzerHorzLineMoveBeginEventHandler(object sender, WaveAnalyzerHorzLineEventArgs e);
		public delegate void WaveAnalyzerHorzLineMovingEventHandler(object sender, WaveAnalyzerHorzLineMovingEventArgs e);
		public delegate void WaveAnalyzerHorzLineMoveEndEventHandler(object sender, WaveAnalyzerHorzLineEventArgs e);
		public delegate void WaveAnalyzerHorzLineReachedEventHandler(object sender, WaveAnalyzerHorzLineEventArgs e);
		public delegate void WaveAnalyzerHorzLineLeavedEventHandler(object sender, WaveAnalyzerHorzLineEventArgs e);
		
		public delegate void WaveAnalyzerWaveRangeReachedEventHandler(object sender, WaveAnalyzerWaveRangeEventArgs e);
		public delegate void WaveAnalyzerWaveRangeLeavedEventHandler(object sender, WaveAnalyzerWaveRangeEventArgs e);

		public class WaveAnalyzerHorzLineEventArgs : EventArgs
		{
			public short nUniqueID;
            public int nStartPosInMs;
			public int nEndPosInMs;
			public int nVertPosInPerc;
        }

		public class WaveAnalyzerWaveRangeEventArgs : EventArgs
		{
			public short nUniqueID;
			public int nStartPosInMs;
			public int nEndPosInMs;
		}

		public class WaveAnalyzerHorzLineMovingEventArgs : WaveAnalyzerHorzLineEventArgs
		{
			public bool bMovedByCode;
		}


        public delegate void WaveAnalyzerPaintDoneEventHandler(object sender, WaveAnalyzerPaintDoneEventArgs e);
		public class WaveAnalyzerPaintDoneEventArgs : EventArgs
		{
			public IntPtr hWnd;
		}


        public delegate void WaveAnalyzerGraphicItemClickEventHandler(object sender, WaveAnalyzerGraphItemClickEventArgs e);
        public class WaveAnalyzerGraphItemClickEventArgs : EventArgs
        {
            public enumMouseButtons nButton;
            public short nUniqueID;            
            public enumGraphicItemType nGraphicItemType;
            public uint nFlags;
			public int xPos;
			public int yPos;
        }


		public delegate void AudioExtractFromMediaFileDoneEventHandler(object sender, AudioExtractFromMediaFileDoneEventArgs e);
		public delegate void AudioExtractFromMediaFilePercEventHandler(object sender, AudioExtractFromMediaFilePercEventArgs e);
		public class AudioExtractFromMediaFilePercEventArgs: EventArgs
		{
			public short nPercentage;
		}

		public class AudioExtractFromMediaFileDoneEventArgs: EventArgs
		{
			public enumWanErrorCodes nResult;
		}

		public delegate void WaveScrollerManualScrollEventHandler(object sender, WaveScrollerMabualScrollEventArgs e);
		public delegate void WaveScrollerMouseNotificationEventHandler(object sender, WaveScrollerMouseNotificationEventArgs e);
		public class WaveScrollerEventArgs: EventArgs
		{
			public IntPtr hWndWaveformScroller;
		}
		public class WaveScrollerMabualScrollEventArgs: WaveScrollerEventArgs
		{
			public int nNewPosInMs;
		}
		public class WaveScrollerMouseNotificationEventArgs: WaveScrollerEventArgs
		{
			public enumMouseActions	nAction;
			public uint			    nFlags;
			public int				xPos;
			public int				yPos;

			public int				nPressPosInPix;
			public int				nPressPosInMs;
		}
        #endregion notifications

        #region Events
        // Waveform analyzer events.
        public event EventHandler WaveAnalysisStart;
		public event WaveAnalysisPercEventHandler WaveAnalysisPerc;
		public event WaveAnalysisDoneEventHandler WaveAnalysisDone;
		public event WaveAnalyzerSelectionChangeEventHandler WaveAnalyzerSelectionChange;
		public event WaveAnalyzerDisplayRangeChangeEventHandler WaveAnalyzerDisplayRangeChange;
		public event WaveAnalyzerDisplayWidthChangeEventHandler WaveAnalyzerDisplayWidthChange;
		public event WaveAnalyzerMouseNotificationEventHandler WaveAnalyzerMouseNotification;
		public event WaveAnalyzerLineMoveBeginEventHandler WaveAnalyzerLineMoveBegin;
		public event WaveAnalyzerLineMovingEventHandler WaveAnalyzerLineMoving;
		public event WaveAnalyzerLineMoveEndEventHandler WaveAnalyzerLineMoveEnd;
		public event WaveAnalyzerLineReachedEventHandler WaveAnalyzerLineReached;

		public event WaveAnalyzerHorzLineMoveBeginEventHandler WaveAnalyzerHorzLineMoveBegin;
		public event WaveAnalyzerHorzLineMovingEventHandler WaveAnalyzerHorzLineMoving;
		public event WaveAnalyzerHorzLineMoveEndEventHandler WaveAnalyzerHorzLineMoveEnd;
		public event WaveAnalyzerHorzLineReachedEventHandler WaveAnalyzerHorzLineReached;
		public event WaveAnalyzerHorzLineLeavedEventHandler WaveAnalyzerHorzLineLeaved;

		public event WaveAnalyzerWaveRangeReachedEventHandler WaveAnalyzerWaveRangeReached;
		public event WaveAnalyzerWaveRangeLeavedEventHandler WaveAnalyzerWaveRangeLeaved;

		public event WaveAnalyzerPaintDoneEventHandler WaveAnalyzerPaintDone;

        public event WaveAnalyzerGraphicItemClickEventHandler WaveAnalyzerGraphicItemClick;
        public event WaveAnalyzerGraphicItemClickEventHandler WaveAnalyzerGraphicItemDblClick;

		// audio extraction (from media files) events.
		public event EventHandler AudioExtractFromMediaFileStart;
		public event AudioExtractFromMediaFilePercEventHandler AudioExtractFromMediaFilePerc;
		public event AudioExtractFromMediaFileDoneEventHandler AudioExtractFromMediaFileDone;

		// waveform scroller events.
		public event WaveScrollerManualScrollEventHandler WaveScrollerManualScroll;
		public event WaveScrollerMouseNotificationEventHandler WaveScrollerMouseNotification;
		#endregion


		#region windows forms designer
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// WaveformAnalyzer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Black;
			this.Name = "AudioWaveformAnalyzer";
			this.ResumeLayout(false);
		}
		#endregion (windows forms designer)
	}
}
