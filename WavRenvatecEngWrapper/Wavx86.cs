/*
 * Gives managed code access to the exported functions of the native engine library through
 * P/Invoke declarations. Each declaration is paired with a public instance method, named without
 * the wan prefix, that passes its arguments on unchanged and returns the native result. The class
 * has no fields, so any state sits outside it. That state is keyed by the Int32 analyzer id, which
 * WaveformAnalyzerCreate or WaveformAnalyzerCreateDotNet write through their ref parameter, or by
 * a scroller handle. Results come back as Int16 or Int32 return values, through ref parameters,
 * and in caller-owned arrays filled during the call. GetVersion is the one method that does work
 * of its own, turning a fixed character buffer into a string.
 */
using System;
using System.Runtime.InteropServices;

namespace WavRenvatecEngWrapper
{
    // these functions calls are for 32bit native applications
    internal class Wavx86 : wavWrapper
    {
        /// <summary>
        /// No CharSet is set, so szProductKey crosses as a null-terminated ANSI string in the
        /// system code page, and characters missing from that code page are replaced. The I1 return
        /// attribute reads the result as one byte instead of the four-byte Win32 BOOL used by
        /// default for bool, and any nonzero byte becomes true. No import here sets
        /// CallingConvention, so each export must use the platform default, which is stdcall on
        /// x86.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        [return: MarshalAs(UnmanagedType.I1)]
        internal static extern bool wanGetInitInfo(Int16 nVersion, String szProductKey);

        /// <summary>
        /// Returns the same single-byte bool as wanGetInitInfo. The extra handle goes by value as
        /// an Int32, which is handle-sized only in a 32-bit process, where handles are four bytes.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        [return: MarshalAs(UnmanagedType.I1)]
        internal static extern bool wanGetInitInfoDotNet(Int16 nVersion, String szProductKey, Int32 handle);

        /// <summary>
        /// With no CharSet, the char array is marshaled as one ANSI byte per element. Because it is
        /// not blittable, the marshaler copies it to a native buffer and converts it back
        /// afterwards. Non-blittable arrays are in-only by default, so the [Out] attribute is what
        /// lets the written text return to the managed array. lenBuffer counts elements.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern void wanGetVersion([MarshalAs(UnmanagedType.LPArray)] [In] [Out] char[] pBuffer, UInt32 lenBuffer);

        /// <summary>
        /// Takes no arguments and returns a plain Int32 by value, with no buffer involved.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int32 wanGetInternalBuild();

        /// <summary>
        /// Returns a one-byte bool like the init-info imports. szInitString is sent as ANSI, and a
        /// null string arrives as a null pointer.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        [return: MarshalAs(UnmanagedType.I1)]
        internal static extern bool wanDotNetInit(String szInitString);

        /// <summary>
        /// Takes nothing and returns nothing, so the managed side gets no success or failure signal
        /// from this call.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern void wanDotNetExit();

        /// <summary>
        /// Queries the engine's own error value rather than Win32 GetLastError. No import here sets
        /// SetLastError, so the runtime captures no Win32 error code after any of these calls.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int32 wanGetLastError();

        /// <summary>
        /// hDC and both sizes go by value as four-byte Int32 values. A device-context handle fits
        /// in Int32 only in a 32-bit process. Nothing is returned.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern void wanDrawDesignTimeCtrlBackground(Int32 nIndex, Int32 hDC, Int32 nWidthInPixels, Int32 nHeightInPixels);

        /// <summary>
        /// nAnalyzerUniqueId is passed by reference, so the native side gets the address of the
        /// caller's Int32 and anything it stores there is visible after the call. The analyzer
        /// methods below take an Int32 of that name as their first argument. The Int16 result is
        /// returned as is.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerCreate(Int32 hWndControl, Int32 dwX, Int32 dwY, Int32 dwWidth, Int32 dwHeight, ref Int32 nAnalyzerUniqueId);

        /// <summary>
        /// Has the same shape as wanWaveformAnalyzerCreate, with one more by-value Int32,
        /// colorBackGround, placed before the ref id. Arguments are matched by position, so this
        /// order has to match the export exactly.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerCreateDotNet(Int32 hWndControl, Int32 dwX, Int32 dwY, Int32 dwWidth, Int32 dwHeight, Int32 colorBackGround, ref Int32 nAnalyzerUniqueId);

        /// <summary>
        /// The duration comes back through the ref Int32, separately from the Int16 return value.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerGetSoundDurationMs(Int32 nAnalyzerUniqueId, ref Int32 nDurationMs);

        /// <summary>
        /// The I4 and [In][Out] attributes restate what already happens to a ref Int32: it is
        /// blittable and passed as a pointer to four bytes, so whatever the native side stores is
        /// seen by the caller.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerGetDisplayRange(Int32 nAnalyzerUniqueId, [MarshalAs(UnmanagedType.I4)] [In] [Out] ref Int32 nBeginPosInMs, [MarshalAs(UnmanagedType.I4)] [In] [Out] ref Int32 nEndPosInMs);
        /// <summary>
        /// bSelectionAvailable is marshaled as VARIANT_BOOL, a two-byte value where true is -1 and
        /// false is 0. The other Boolean parameters here default to a four-byte BOOL. The two Int32
        /// selection bounds are passed by reference like the display-range outputs.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerGetSelection(Int32 nAnalyzerUniqueId, [MarshalAs(UnmanagedType.VariantBool)] [In] [Out] ref Boolean bSelectionAvailable, [MarshalAs(UnmanagedType.I4)] [In] [Out] ref Int32 nStartSelectionInMs, [MarshalAs(UnmanagedType.I4)] [In] [Out] ref Int32 nEndSelectionInMs);
        /// <summary>
        /// One native call fills both ref Int32 values, and the Int16 status is the return value.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerGetDisplayWidth(Int32 nAnalyzerUniqueId, [MarshalAs(UnmanagedType.I4)] [In] [Out] ref Int32 nWidthInMs, [MarshalAs(UnmanagedType.I4)] [In] [Out] ref Int32 nWidthInPixels);

        /// <summary>
        /// dwUniqueId goes by value ahead of the descriptor. The descriptor travels as a pointer
        /// under LPStruct, and [In][Out] asks for its contents to be marshaled in both directions.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerMouseActionGet2(Int32 nAnalyzerUniqueId, Int32 dwUniqueId, [MarshalAs(UnmanagedType.LPStruct)] [In] [Out] MOUSE_ACTION_DESC_2 MouseActionDesc);
        /// <summary>
        /// Differs from the Get2 import only in the descriptor type, so each import must be given
        /// the layout its own export expects.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerMouseActionGet3(Int32 nAnalyzerUniqueId, Int32 dwUniqueId, [MarshalAs(UnmanagedType.LPStruct)] [In] [Out] MOUSE_ACTION_DESC_3 MouseActionDesc);

        /// <summary>
        /// The line id is an Int16, so this signature can express ids only from -32768 to 32767.
        /// The position returns through a ref Int32.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerVerticalLineGetPosition(Int32 nAnalyzerUniqueId, Int16 nUniqueId, ref Int32 nPosition);
        /// <summary>
        /// Position and size go as four plain Int32 values in X, Y, width, height order.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerMove(Int32 nAnalyzerUniqueId, Int32 dwX, Int32 dwY, Int32 dwWidth, Int32 dwHeight);
        /// <summary>
        /// bShow has no MarshalAs, so it crosses as a four-byte Win32 BOOL, with true as 1 and
        /// false as 0.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerShow(Int32 nAnalyzerUniqueId, Boolean bShow);
        /// <summary>
        /// Nothing on the managed side clears or changes the caller's copy of the id after this
        /// call; it stays an ordinary Int32.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerDestroy(Int32 nAnalyzerUniqueId);
        /// <summary>
        /// Takes only the analyzer id and returns the Int16 status.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerRefresh(Int32 nAnalyzerUniqueId);

        /// <summary>
        /// The path is marshaled as an ANSI string, so any character outside the system code page
        /// is replaced before the native side sees the path.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanAnalyzeSoundFromFile(Int32 nAnalyzerUniqueId, String strPathname);
        /// <summary>
        /// The raw stream's format is given explicitly and by value after the ANSI path: an Int16
        /// encode mode, a four-byte BOOL for byte order, and Int32 frequency and channel count.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanAnalyzeSoundFromFileRaw(Int32 nAnalyzerUniqueId, String strPathname, Int16 nEncodeMode, Boolean bIsBigEndian, Int32 nFrequency, Int32 nChannels);
        /// <summary>
        /// Returns Int32, not the Int16 used by most analyzer imports, and the wrapper keeps that
        /// width.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int32 wanCancelAnalyseSoundWaveform(Int32 nAnalyzerUniqueId);

        /// <summary>
        /// Takes eleven by-value arguments in a fixed order. They are the analyzer id, a four-byte
        /// hDC, a left, top, width, height rectangle, an Int16 waveform type, two four-byte BOOLs,
        /// and a start and end in milliseconds.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanDrawWaveformOnHDC(Int32 nAnalyzerUniqueId, Int32 hDC, Int32 nPosLeft, Int32 nPosTop, Int32 nWidth, Int32 nHeight, Int16 nWaveformType, Boolean bUseHalfColorsForPeaks, Boolean bShowVerticalLines, Int32 nStartPosInMs, Int32 nEndPosInMs);
        /// <summary>
        /// The target file name is an ANSI string. The range and bitmap size are plain Int32
        /// values, and the waveform type is an Int16.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanCreateSoundWaveformOnSizedBitmap(Int32 nAnalyzerUniqueId, Int32 nStartPos, Int32 nEndPos, Int32 nBitmapWidth, Int32 nBitmapHeight, Int16 nWaveformType, String strFileName);
        /// <summary>
        /// Adds an Int16 nFormat and an Int32 nFormatParameter after the file name. The leading
        /// arguments keep the same order as in the previous import.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanCreateSoundWaveformOnSizedBitmap2(Int32 nAnalyzerUniqueId, Int32 nStartPos, Int32 nEndPos, Int32 nBitmapWidth, Int32 nBitmapHeight, Int16 nWaveformType, String strFileName, Int16 nFormat, Int32 nFormatParameter);
        /// <summary>
        /// The count comes back through a ref Int32, separately from the Int16 status.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanGetSoundWaveformPeaksNum(Int32 nAnalyzerUniqueId, ref Int32 nPeaksNum);
        /// <summary>
        /// Each destination is a ref Int16, so the marshaler passes the address of one Int16 and no
        /// element count travels with it. Passing ref arr[0] hands the native side the address of
        /// that array's first element, and the array stays pinned for the duration of the call.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanGetSoundWaveformPeaks(Int32 nAnalyzerUniqueId, ref Int16 pPeaksMinDest, ref Int16 pPeaksMaxDest, Int16 nWaveformType);
        /// <summary>
        /// Works like the whole-sound count query, but the range is given by nStartPos and nEndPos,
        /// both by value.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanGetSoundWaveformPeaksNumForRange(Int32 nAnalyzerUniqueId, Int32 nStartPos, Int32 nEndPos, ref Int32 nPeaksNum);
        /// <summary>
        /// Range form of wanGetSoundWaveformPeaks: the two positions come first by value, followed
        /// by the same pair of ref Int16 destinations and the Int16 waveform type.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanGetSoundWaveformPeaksForRange(Int32 nAnalyzerUniqueId, Int32 nStartPos, Int32 nEndPos, ref Int16 pPeaksMinDest, ref Int16 pPeaksMaxDest, Int16 nWaveformType);
        /// <summary>
        /// Both results are ref float values, passed as pointers to four-byte singles.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanGetSoundWaveformMinMaxPeakLevelsForRange(Int32 nAnalyzerUniqueId, Int32 nStartPos, Int32 nEndPos, ref float pPeakMinPerc, ref float pPeakMaxPerc, Int16 nWaveformType);
        /// <summary>
        /// float is the C# alias for Single, so this output has the same four-byte type that
        /// wanWaveformAnalyzerInfoGet gives fPeakDurationInMs with R4.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanGetSoundWaveformPeakDurationMs(Int32 nAnalyzerUniqueId, ref float fPeakDuration);
        /// <summary>
        /// Two ref Int32 outputs, one named left and one named right, are filled by a single call.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanGetSoundWaveformMaxPeaks(Int32 nAnalyzerUniqueId, ref Int32 pPeakLeft, ref Int32 pPeakRight);
        /// <summary>
        /// The result is a plain Int32 by value, not IntPtr or SafeHandle. Nothing in this class
        /// releases whatever that value refers to.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int32 wanGetSoundWaveformBitmap(Int32 nAnalyzerUniqueId);
        /// <summary>
        /// Takes the analyzer id and an ANSI path, the same argument shape as the load import that
        /// follows.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanSoundWaveformPeaksSave(Int32 nAnalyzerUniqueId, String strPathname);
        /// <summary>
        /// Mirrors the save import and likewise yields only an Int16 status.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanSoundWaveformPeaksLoad(Int32 nAnalyzerUniqueId, String strPathname);

        /// <summary>
        /// Fills four values in one call: three Int32 values and one Single. The explicit I4 and R4
        /// with [In][Out] match the default marshaling for ref blittable types.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerInfoGet(Int32 nAnalyzerUniqueId, [MarshalAs(UnmanagedType.I4)] [In] [Out] ref Int32 nTotalPeaksDetected, [MarshalAs(UnmanagedType.R4)] [In] [Out] ref Single fPeakDurationInMs, [MarshalAs(UnmanagedType.I4)] [In] [Out] ref Int32 nMaxPeakLeft, [MarshalAs(UnmanagedType.I4)] [In] [Out] ref Int32 nMaxPeakRight);

        /// <summary>
        /// This is a separate export from wanWaveformAnalyzerDestroy, and the managed code never
        /// calls one from the other.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerFreeMemory(Int32 nAnalyzerUniqueId);

        /// <summary>
        /// Setter counterpart of the display-range getter, taking begin and end by value rather
        /// than by reference.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerSetDisplayRange(Int32 nAnalyzerUniqueId, Int32 nBeginPosInMs, Int32 nEndPosInMs);
        /// <summary>
        /// bSelectionAvailable has no MarshalAs here, so it crosses as a four-byte BOOL. The getter
        /// above marshals the same flag as a two-byte VARIANT_BOOL, and each import has to match
        /// its own export.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerSetSelection(Int32 nAnalyzerUniqueId, Boolean bSelectionAvailable, Int32 nStartSelectionInMs, Int32 nEndSelectionInMs);
        /// <summary>
        /// nPixels is a signed Int32, so negative values reach the native side unchanged.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerScroll(Int32 nAnalyzerUniqueId, Int32 nPixels);
        /// <summary>
        /// bRemoveSelectionAfterZoom crosses as a four-byte BOOL.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerZoomToSelection(Int32 nAnalyzerUniqueId, Boolean bRemoveSelectionAfterZoom);
        /// <summary>
        /// Takes only the analyzer id, with no range arguments.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerZoomToFullSound(Int32 nAnalyzerUniqueId);
        /// <summary>
        /// nZoomDirection is an Int16 passed by value; this code does not restrict which values it
        /// may take.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerZoom(Int32 nAnalyzerUniqueId, Int16 nZoomDirection);

        /// <summary>
        /// The two cursor handles are IntPtr, so they are pointer-sized on any platform, unlike the
        /// Int32 handle parameters elsewhere in this class. nCursorMode is an Int16.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerSetCursors(Int32 nAnalyzerUniqueId, Int16 nCursorMode, IntPtr hCursorResize, IntPtr hCursorPan);
        /// <summary>
        /// bEnable crosses as a four-byte BOOL.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerEnableSelection(Int32 nAnalyzerUniqueId, Boolean bEnable);
        /// <summary>
        /// The picture path is an ANSI string and nMode is an Int16.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerSetBackPictureFromFile(Int32 nAnalyzerUniqueId, String szPathname, Int16 nMode);
        /// <summary>
        /// Takes the same arguments as the file form, except that a bitmap handle passed as a
        /// four-byte Int32 replaces the path.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerSetBackPictureFromHandle(Int32 nAnalyzerUniqueId, Int32 hBitmap, Int16 nMode);
        /// <summary>
        /// nZoomPercentage is an Int16, so the largest value this signature can carry is 32767.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerSetVerticalZoomFactor(Int32 nAnalyzerUniqueId, Int16 nZoomPercentage);
        /// <summary>
        /// Returns Int32, unlike the Int16 setters around it. Two Int16 ids choose the rectangle,
        /// and its left, top, width and height come back through four ref Int32 values.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int32 wanWaveformAnalyzerGetRectangle(Int32 nAnalyzerUniqueId, Int16 nIdRectangle, Int16 nIdSecondary, [MarshalAs(UnmanagedType.I4)] [In] [Out] ref Int32 nLeft, [MarshalAs(UnmanagedType.I4)] [In] [Out] ref Int32 nTop, [MarshalAs(UnmanagedType.I4)] [In] [Out] ref Int32 nWidth, [MarshalAs(UnmanagedType.I4)] [In] [Out] ref Int32 nHeight);
        /// <summary>
        /// bEnable crosses as a four-byte BOOL.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerEnableVertLineMouseMove(Int32 nAnalyzerUniqueId, Boolean bEnable);
        /// <summary>
        /// The width is an Int16 by value.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerSetPositionLineWidth(Int32 nAnalyzerUniqueId, Int16 nWidthInPixels);
        /// <summary>
        /// Same shape as the position-line width import, with an Int16 width by value.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerSetPlaybackLineWidth(Int32 nAnalyzerUniqueId, Int16 nWidthInPixels);

        /// <summary>
        /// This import sets no CharSet, so strFriendlyName is converted to ANSI here. The Ex form
        /// further down sends names as Unicode. The Int16 result has the same width as the
        /// nUniqueId taken by the item calls below.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerGraphicItemVerticalLineAdd(Int32 nAnalyzerUniqueId, String strFriendlyName, Int32 nPosInMs, Int32 color, Int16 nMode, Int16 nWidth, Int16 nTransparentFactor);
        /// <summary>
        /// Takes the item id in place of the name and position, then the same color, mode, width
        /// and transparency values as the add.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerGraphicItemVerticalLineSetParams(Int32 nAnalyzerUniqueId, Int16 nUniqueId, Int32 color, Int16 nMode, Int16 nWidth, Int16 nTransparentFactor);

        /// <summary>
        /// Takes ten by-value arguments, including an ANSI name, a begin and end position, an Int32
        /// color and five Int16 values.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerGraphicItemHorizontalLineAdd(Int32 nAnalyzerUniqueId, String strFriendlyName, Int32 nBeginPosition, Int32 nEndPosition, Int32 color, Int16 nMode, Int16 nChannel, Int16 nHeight, Int16 nVertPosInPerc, Int16 nTransparentFactor);
        /// <summary>
        /// Replaces the name and positions with the Int16 item id and keeps the color and the five
        /// Int16 values that follow in the same order.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerGraphicItemHorizontalLineSetParams(Int32 nAnalyzerUniqueId, Int16 nUniqueId, Int32 color, Int16 nMode, Int16 nChannel, Int16 nHeight, Int16 nVertPosInPerc, Int16 nTransparentFactor);

        /// <summary>
        /// Takes two colors, one for the background and one for the wave, plus an Int16
        /// transparency, after the ANSI name and the range.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerGraphicItemWaveRangeAdd(Int32 nAnalyzerUniqueId, String strFriendlyName, Int32 nBeginPosition, Int32 nEndPosition, Int32 colorBack, Int32 colorWave, Int16 nTransparentFactor);
        /// <summary>
        /// Takes the Int16 item id and the two colors and transparency from the add.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerGraphicItemWaveRangeSetParams(Int32 nAnalyzerUniqueId, Int16 nUniqueId, Int32 colorBack, Int32 colorWave, Int16 nTransparentFactor);

        /// <summary>
        /// Takes the analyzer id and the Int16 item id and returns only the status.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerGraphicItemRemove(Int32 nAnalyzerUniqueId, Int16 nUniqueId);
        /// <summary>
        /// CharSet.Unicode makes the char array cross as UTF-16, two bytes per element. lenBuffer
        /// is passed by reference, so anything the native side stores in it reaches the caller.
        /// EntryPoint names the export explicitly.
        /// </summary>
        [DllImport("WavRenvatecEng.dll", CharSet = CharSet.Unicode, EntryPoint = "wanWaveformAnalyzerGraphicItemGetName")]
        internal static extern Int16 wanWaveformAnalyzerGraphicItemGetName(Int32 nAnalyzerUniqueId, Int16 nUniqueId, [MarshalAs(UnmanagedType.LPArray)] [In] [Out] char[] pBuffer, ref Int32 lenBuffer);
        /// <summary>
        /// strFriendlyName goes as UTF-16 under CharSet.Unicode, so characters outside the ANSI
        /// code page are not converted on the way in.
        /// </summary>
        [DllImport("WavRenvatecEng.dll", CharSet = CharSet.Unicode, EntryPoint = "wanWaveformAnalyzerGraphicItemSetName")]
        internal static extern Int16 wanWaveformAnalyzerGraphicItemSetName(Int32 nAnalyzerUniqueId, Int16 nUniqueId, String strFriendlyName);
        /// <summary>
        /// Has the same buffer contract as the name getter: a Unicode char array and a ref length.
        /// </summary>
        [DllImport("WavRenvatecEng.dll", CharSet = CharSet.Unicode, EntryPoint = "wanWaveformAnalyzerGraphicItemGetDescription")]
        internal static extern Int16 wanWaveformAnalyzerGraphicItemGetDescription(Int32 nAnalyzerUniqueId, Int16 nUniqueId, [MarshalAs(UnmanagedType.LPArray)] [In] [Out] char[] pBuffer, ref Int32 lenBuffer);
        /// <summary>
        /// strDescription goes as UTF-16 because this import sets CharSet.Unicode.
        /// </summary>
        [DllImport("WavRenvatecEng.dll", CharSet = CharSet.Unicode, EntryPoint = "wanWaveformAnalyzerGraphicItemSetDescription")]
        internal static extern Int16 wanWaveformAnalyzerGraphicItemSetDescription(Int32 nAnalyzerUniqueId, Int16 nUniqueId, String strDescription);
        /// <summary>
        /// Begin and end come back through two ref Int32 values.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerGraphicItemPositionGet(Int32 nAnalyzerUniqueId, Int16 nUniqueId, ref Int32 nBeginPosition, ref Int32 nEndPosition);
        /// <summary>
        /// The setter takes begin and end by value, in the same order the getter returns them.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerGraphicItemPositionSet(Int32 nAnalyzerUniqueId, Int16 nUniqueId, Int32 nBeginPosition, Int32 nEndPosition);
        /// <summary>
        /// A single Int32 position comes back by reference.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerGraphicItemVertPositionGet(Int32 nAnalyzerUniqueId, Int16 nUniqueId, ref Int32 nPosition);
        /// <summary>
        /// Takes the position by value as the counterpart of the ref getter above.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerGraphicItemVertPositionSet(Int32 nAnalyzerUniqueId, Int16 nUniqueId, Int32 nPosition);
        /// <summary>
        /// bShow crosses as a four-byte BOOL.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerGraphicItemShow(Int32 nAnalyzerUniqueId, Int16 nUniqueId, Boolean bShow);
        /// <summary>
        /// The type comes back as a ref Int16, the same width as the nType taken by the per-type
        /// count, id, show and remove calls below.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerGraphicItemGetType(Int32 nAnalyzerUniqueId, Int16 nUniqueId, ref Int16 nType);
        /// <summary>
        /// The path is an ANSI string because no CharSet is set.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerGraphicItemsLoad(Int32 nAnalyzerUniqueId, String szPathname);
        /// <summary>
        /// Like the load import, it takes the analyzer id and an ANSI path.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerGraphicItemsSave(Int32 nAnalyzerUniqueId, String szPathname);

        /// <summary>
        /// The mask is one Int32 passed by value.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerGraphicItemsMaskSet(Int32 nAnalyzerUniqueId, Int32 nGraphicItemsMask);
        /// <summary>
        /// Takes the same Int32 mask type as the mask setter, plus a four-byte BOOL.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerEnableGraphicItemsMouseMove(Int32 nAnalyzerUniqueId, Int32 nGraphicItemsMask, Boolean bEnable);

        /// <summary>
        /// nType and nCount are both Int16, and the count comes back by reference.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerGraphicItemsCountGet(Int32 nAnalyzerUniqueId, Int16 nType, ref Int16 nCount);
        /// <summary>
        /// Takes an Int16 type and index by value and writes the Int16 id through the ref
        /// parameter.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerGraphicItemUniqueIdGet(Int32 nAnalyzerUniqueId, Int16 nType, Int16 nIndex, ref Int16 nUniqueId);
        /// <summary>
        /// Acts on a whole type, not a single id, with bShow as a four-byte BOOL.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerGraphicItemsTypeShow(Int32 nAnalyzerUniqueId, Int16 nType, Boolean bShow);
        /// <summary>
        /// Takes only the analyzer id and the Int16 type.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerGraphicItemsTypeRemove(Int32 nAnalyzerUniqueId, Int16 nType);

        /// <summary>
        /// The settings struct is passed by reference. The marshaler gives the native side a
        /// pointer to the struct's marshaled form and copies fields back afterwards, so the managed
        /// layout must match the native one field for field.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerGetGeneralSettings(Int32 nAnalyzerUniqueId, ref WANALYZER_GENERAL_SETTINGS_DLL config);
        /// <summary>
        /// Uses the same ref struct as the getter; a caller can read, change fields and pass the
        /// same instance back.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerSetGeneralSettings(Int32 nAnalyzerUniqueId, ref WANALYZER_GENERAL_SETTINGS_DLL config);

        /// <summary>
        /// Passes a ref struct in the same pattern as the general-settings getter.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerGetScrollbarsSettings(Int32 nAnalyzerUniqueId, ref WANALYZER_SCROLLBARS_SETTINGS_DLL config);
        /// <summary>
        /// Setter counterpart taking the same struct type by reference.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerSetScrollbarsSettings(Int32 nAnalyzerUniqueId, ref WANALYZER_SCROLLBARS_SETTINGS_DLL config);

        /// <summary>
        /// CharSet.Unicode here governs the char array, which receives UTF-16. The config and font
        /// structs follow their own layout declarations, not this import's CharSet.
        /// </summary>
        [DllImport("WavRenvatecEng.dll", CharSet = CharSet.Unicode)]
        internal static extern Int16 wanWaveformAnalyzerGetRulersSettings(Int32 nAnalyzerUniqueId, ref WANALYZER_RULERS_SETTINGS_DLL config, ref ADJ_LOGFONT_DLL logfont, [MarshalAs(UnmanagedType.LPArray)] [In] [Out] char[] pBuffer, ref Int32 lenBuffer);
        /// <summary>
        /// The setter takes the font as an Int32 handle instead of the font struct the getter
        /// returns, and it sets no CharSet.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerSetRulersSettings(Int32 nAnalyzerUniqueId, ref WANALYZER_RULERS_SETTINGS_DLL config, Int32 hFont);

        /// <summary>
        /// Passes a ref struct in the same pattern as the other settings getters.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerGetWaveSettings(Int32 nAnalyzerUniqueId, ref WANALYZER_WAVEFORM_SETTINGS_DLL config);
        /// <summary>
        /// Setter counterpart taking the same struct type by reference.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerSetWaveSettings(Int32 nAnalyzerUniqueId, ref WANALYZER_WAVEFORM_SETTINGS_DLL config);

        /// <summary>
        /// Two UTF-16 strings come before the position and the ref settings struct. A null
        /// description arrives as a null pointer.
        /// </summary>
        [DllImport("WavRenvatecEng.dll", CharSet = CharSet.Unicode)]
        internal static extern Int16 wanWaveformAnalyzerGraphicItemVerticalLineAddEx(Int32 nAnalyzerUniqueId, String strFriendlyName, String strDescription, Int32 nPosInMs, ref WANALYZER_VERTICAL_LINE_DLL pSettings);
        /// <summary>
        /// Takes the item id and the same struct type the Ex add takes.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerGraphicItemVerticalLineSetParamsEx(Int32 nAnalyzerUniqueId, Int16 nUniqueId, ref WANALYZER_VERTICAL_LINE_DLL pSettings);
        /// <summary>
        /// Fills the caller's struct through the ref parameter.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerGraphicItemVerticalLineGetParamsEx(Int32 nAnalyzerUniqueId, Int16 nUniqueId, ref WANALYZER_VERTICAL_LINE_DLL pSettings);

        /// <summary>
        /// Same pattern as the vertical-line Ex add, with a begin and end position instead of one
        /// position.
        /// </summary>
        [DllImport("WavRenvatecEng.dll", CharSet = CharSet.Unicode)]
        internal static extern Int16 wanWaveformAnalyzerGraphicItemHorizontalLineAddEx(Int32 nAnalyzerUniqueId, String strFriendlyName, String strDescription, Int32 nBeginPosition, Int32 nEndPosition, ref WANALYZER_HORIZONTAL_LINE_DLL pSettings);
        /// <summary>
        /// Takes the item id and a ref horizontal-line struct.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerGraphicItemHorizontalLineSetParamsEx(Int32 nAnalyzerUniqueId, Int16 nUniqueId, ref WANALYZER_HORIZONTAL_LINE_DLL pSettings);
        /// <summary>
        /// Fills the caller's horizontal-line struct by reference.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerGraphicItemHorizontalLineGetParamsEx(Int32 nAnalyzerUniqueId, Int16 nUniqueId, ref WANALYZER_HORIZONTAL_LINE_DLL pSettings);

        /// <summary>
        /// Same pattern as the other Ex adds, taking a range and a ref wave-range struct.
        /// </summary>
        [DllImport("WavRenvatecEng.dll", CharSet = CharSet.Unicode)]
        internal static extern Int16 wanWaveformAnalyzerGraphicItemWaveRangeAddEx(Int32 nAnalyzerUniqueId, String strFriendlyName, String strDescription, Int32 nBeginPosition, Int32 nEndPosition, ref WANALYZER_WAVE_RANGE_DLL pSettings);
        /// <summary>
        /// Takes the item id and a ref wave-range struct.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerGraphicItemWaveRangeSetParamsEx(Int32 nAnalyzerUniqueId, Int16 nUniqueId, ref WANALYZER_WAVE_RANGE_DLL pSettings);
        /// <summary>
        /// Fills the caller's wave-range struct by reference.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerGraphicItemWaveRangeGetParamsEx(Int32 nAnalyzerUniqueId, Int16 nUniqueId, ref WANALYZER_WAVE_RANGE_DLL pSettings);

        /// <summary>
        /// The picture path is UTF-16 under CharSet.Unicode, followed by the settings struct by
        /// reference.
        /// </summary>
        [DllImport("WavRenvatecEng.dll", CharSet = CharSet.Unicode)]
        internal static extern Int16 wanWaveformAnalyzerGraphicItemBuddyPictureSet(Int32 nAnalyzerUniqueId, Int16 nGraphicItemUniqueID, String szPathname, ref WANALYZER_BUDDY_PICTURE_DLL pSettings);
        /// <summary>
        /// A byte array is blittable, so it is pinned and its address passed directly. lenBuffer
        /// travels separately and should not exceed pBuffer.Length, because the native side is
        /// given only the pointer and that number.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerGraphicItemBuddyPictureSetFromMemory(Int32 nAnalyzerUniqueId, Int16 nGraphicItemUniqueID, [MarshalAs(UnmanagedType.LPArray)] [In] [Out] byte[] pBuffer, Int32 lenBuffer, ref WANALYZER_BUDDY_PICTURE_DLL pSettings);
        /// <summary>
        /// The bitmap handle goes as a four-byte Int32, handle-sized only in a 32-bit process.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerGraphicItemBuddyPictureSetFromHandle(Int32 nAnalyzerUniqueId, Int16 nGraphicItemUniqueID, Int32 hBitmap, ref WANALYZER_BUDDY_PICTURE_DLL pSettings);
        /// <summary>
        /// The picture comes back as an Int32 written through hBitmap.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerGraphicItemBuddyPictureGet(Int32 nAnalyzerUniqueId, Int16 nGraphicItemUniqueID, ref Int32 hBitmap);
        /// <summary>
        /// Takes the item id and the picture settings struct by reference.
        /// </summary>
        [DllImport("WavRenvatecEng.dll", CharSet = CharSet.Unicode)]
        internal static extern Int16 wanWaveformAnalyzerGraphicItemBuddyPictureSetParams(Int32 nAnalyzerUniqueId, Int16 nGraphicItemUniqueID, ref WANALYZER_BUDDY_PICTURE_DLL pSettings);
        /// <summary>
        /// Fills the caller's picture settings struct by reference.
        /// </summary>
        [DllImport("WavRenvatecEng.dll", CharSet = CharSet.Unicode)]
        internal static extern Int16 wanWaveformAnalyzerGraphicItemBuddyPictureGetParams(Int32 nAnalyzerUniqueId, Int16 nGraphicItemUniqueID, ref WANALYZER_BUDDY_PICTURE_DLL pSettings);

        /// <summary>
        /// strText and strFacename both go as UTF-16 because of CharSet.Unicode, with the settings
        /// and font structs passed by reference between them.
        /// </summary>
        [DllImport("WavRenvatecEng.dll", CharSet = CharSet.Unicode)]
        internal static extern Int16 wanWaveformAnalyzerGraphicItemBuddyTextSet(Int32 nAnalyzerUniqueId, Int16 nGraphicItemUniqueID, String strText, ref WANALYZER_BUDDY_TEXT_DLL pSettings, ref ADJ_LOGFONT_DLL pLogfont, String strFacename);
        /// <summary>
        /// Two caller-owned Unicode buffers, each with its own ref length, let one call return both
        /// the text and the face name.
        /// </summary>
        [DllImport("WavRenvatecEng.dll", CharSet = CharSet.Unicode)]
        internal static extern Int16 wanWaveformAnalyzerGraphicItemBuddyTextGet(Int32 nAnalyzerUniqueId, Int16 nGraphicItemUniqueID, [MarshalAs(UnmanagedType.LPArray)] [In] [Out] char[] pBufferText, ref Int32 lenBufferText, ref ADJ_LOGFONT_DLL pLogfont, [MarshalAs(UnmanagedType.LPArray)] [In] [Out] char[] pBufferFacename, ref Int32 lenBufferFacename);
        /// <summary>
        /// Takes only the settings struct, with no text or font.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerGraphicItemBuddyTextSetParams(Int32 nAnalyzerUniqueId, Int16 nGraphicItemUniqueID, ref WANALYZER_BUDDY_TEXT_DLL pSettings);
        /// <summary>
        /// Fills the caller's text settings struct by reference.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerGraphicItemBuddyTextGetParams(Int32 nAnalyzerUniqueId, Int16 nGraphicItemUniqueID, ref WANALYZER_BUDDY_TEXT_DLL pSettings);

        /// <summary>
        /// The path is converted to ANSI because no CharSet is set.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerLoadSettings(Int32 nAnalyzerUniqueId, String szPathname);
        /// <summary>
        /// Takes the same argument shape as the load, an analyzer id and an ANSI path.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerSaveSettings(Int32 nAnalyzerUniqueId, String szPathname);
        /// <summary>
        /// The byte array is pinned and described by lenBuffer, as with the other buffer imports.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerGraphicItemsLoadFromBuffer(Int32 nAnalyzerUniqueId, [MarshalAs(UnmanagedType.LPArray)] [In] [Out] byte[] pBuffer, Int32 lenBuffer);
        /// <summary>
        /// Has the same buffer contract as the graphic-items buffer load.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerLoadSettingsFromBuffer(Int32 nAnalyzerUniqueId, [MarshalAs(UnmanagedType.LPArray)] [In] [Out] byte[] pBuffer, Int32 lenBuffer);

        /// <summary>
        /// Returns Int32, while every scroller call below takes hWndScroller as IntPtr. A caller
        /// that passes this result on converts it with new IntPtr(value), and both types are four
        /// bytes in a 32-bit process.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int32 wanWaveformScrollerCreate(Int32 nAnalyzerUniqueId, IntPtr hWndParent, Int32 dwX, Int32 dwY, Int32 dwWidth, Int32 dwHeight);
        /// <summary>
        /// Adds an Int32 colorParentBackground after the rectangle, in the same way the analyzer's
        /// DotNet create adds a color.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int32 wanWaveformScrollerCreateDotNet(Int32 nAnalyzerUniqueId, IntPtr hWndParent, Int32 dwX, Int32 dwY, Int32 dwWidth, Int32 dwHeight, Int32 colorParentBackground);
        /// <summary>
        /// Takes the scroller as IntPtr, an ANSI path and an Int16 mode.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformScrollerSetBackPictureFromFile(IntPtr hWndScroller, String szPathname, Int16 nMode);
        /// <summary>
        /// Takes a bitmap as a four-byte Int32 handle in place of the path.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformScrollerSetBackPictureFromHandle(IntPtr hWndScroller, Int32 hBitmap, Int16 nMode);
        /// <summary>
        /// Takes four Int32 values in X, Y, width, height order, as in the analyzer move.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformScrollerMove(IntPtr hWndScroller, Int32 dwX, Int32 dwY, Int32 dwWidth, Int32 dwHeight);
        /// <summary>
        /// bShow crosses as a four-byte BOOL.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformScrollerShow(IntPtr hWndScroller, Boolean bShow);
        /// <summary>
        /// Takes only the IntPtr scroller handle.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformScrollerDestroy(IntPtr hWndScroller);
        /// <summary>
        /// Takes only the IntPtr scroller handle.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformScrollerRefresh(IntPtr hWndScroller);

        /// <summary>
        /// The duration is an Int32 by value.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformScrollerSetDisplayDuration(IntPtr hWndScroller, Int32 nDisplayDurationInMs);
        /// <summary>
        /// The getter returns the same quantity through a ref Int32.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformScrollerGetDisplayDuration(IntPtr hWndScroller, ref Int32 nDisplayDurationInMs);
        /// <summary>
        /// Start and end come back through two ref Int32 values.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformScrollerGetDisplayRange(IntPtr hWndScroller, ref Int32 nStartPosInMs, ref Int32 nEndPosInMs);

        /// <summary>
        /// Both handles are IntPtr, so they are pointer-sized.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformScrollerSetCursor(IntPtr hWndScroller, IntPtr hCursor);

        /// <summary>
        /// The caller supplies nLineUniqueId here. The analyzer's vertical-line adds take no id
        /// argument.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformScrollerVerticalLineAdd(IntPtr hWndScroller, Int16 nLineUniqueId, Int32 nPosition, Int32 color, Int16 nMode, Int16 nWidth);
        /// <summary>
        /// Removes by the Int16 id the caller chose at add time.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformScrollerVerticalLineRemove(IntPtr hWndScroller, Int16 nLineUniqueId);
        /// <summary>
        /// The position comes back through a ref Int32.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformScrollerVerticalLineGetPosition(IntPtr hWndScroller, Int16 nUniqueId, ref Int32 nPosition);
        /// <summary>
        /// Takes the Int16 id and the position by value.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformScrollerVerticalLineSetPosition(IntPtr hWndScroller, Int16 nUniqueId, Int32 nPosition);
        /// <summary>
        /// bShow crosses as a four-byte BOOL.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformScrollerVerticalLineShow(IntPtr hWndScroller, Int16 nUniqueId, Boolean bShow);

        /// <summary>
        /// Returns Int32 and writes the scroller handle through a ref IntPtr, which is
        /// pointer-sized. The descriptor uses the MOUSE_ACTION_DESC_2 type shared with the
        /// analyzer's Get2 import.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int32 wanWaveformScrollerMouseActionGet(Int32 nMouseActionUniqueId, [MarshalAs(UnmanagedType.LPStruct)] [In] [Out] MOUSE_ACTION_DESC_2 MouseActionDesc, ref IntPtr hWndScroller);

        /// <summary>
        /// The mask is one Int32 by value, the same type the analyzer's mask setter takes.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformScrollerGraphicItemsMaskSet(IntPtr hWndScroller, Int32 nMask);

        /// <summary>
        /// Fills the caller's scroller settings struct by reference.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformScrollerSettingsGet(IntPtr hWndScroller, ref WSCROLLER_SETTINGS_DLL config);
        /// <summary>
        /// Takes the same struct type by reference as the getter.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformScrollerSettingsSet(IntPtr hWndScroller, ref WSCROLLER_SETTINGS_DLL config);

        /// <summary>
        /// Declares the format of the data pushed next: an Int16 encode mode, a four-byte BOOL for
        /// byte order, and Int32 frequency and channel count.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanExternalSoundAnalysisStart(Int32 nAnalyzerUniqueId, Int16 nEncodeModeSrc, Boolean bIsBigEndianSrc, Int32 nFrequencySrc, Int32 nChannelsSrc);
        /// <summary>
        /// The byte array is pinned and lenBuffer tells the native side how many bytes from its
        /// start to use. For example, a 4096-byte array holding 1000 valid bytes is passed with
        /// lenBuffer 1000.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanExternalSoundAnalysisPushData(Int32 nAnalyzerUniqueId, [MarshalAs(UnmanagedType.LPArray)] [In] [Out] byte[] pBuffer, Int32 lenBuffer);
        /// <summary>
        /// bSuccess crosses as a four-byte BOOL.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanExternalSoundAnalysisStop(Int32 nAnalyzerUniqueId, Boolean bSuccess);

        /// <summary>
        /// No CharSet is set, so the output char array and both separator strings are ANSI. [Out]
        /// on that non-blittable array is what copies the formatted text back. The time is a Double
        /// by value.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanGetFormattedTimeFloat(Double fTimeInMs, [MarshalAs(UnmanagedType.LPArray)] [In] [Out] char[] pBuffer, Int32 lenBuffer, Boolean bShowHour, Boolean bShowMs, String strHourSeparator, String strMsSeparator, Int16 nNumberOfMsDigits);

        /// <summary>
        /// The count comes back through a ref Int32.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanGetRawModesCount(ref Int32 nRawModesCount);
        /// <summary>
        /// The description is written into an ANSI char array, copied back because of [Out]. The
        /// index is an Int32 by value.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanGetRawModeDesc(Int32 nRawModeIndex, [MarshalAs(UnmanagedType.LPArray)] [In] [Out] char[] pBuffer, Int32 lenBuffer);

        /// <summary>
        /// The position is an Int32 by value, in milliseconds as the parameter name states.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerCurrentPlaybackPosSet(Int32 nAnalyzerUniqueId, Int32 nPositionInMs);
        /// <summary>
        /// Getter counterpart returning the position through a ref Int32.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerCurrentPlaybackPosGet(Int32 nAnalyzerUniqueId, ref Int32 nPositionInMs);

        /// <summary>
        /// Takes only the analyzer id.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanAnalyzeAgainLastSession(Int32 nAnalyzerUniqueId);
        /// <summary>
        /// The source instance goes as a four-byte Int32.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanSoundAnalysisCopy(Int32 nAnalyzerUniqueId, Int32 hWndSourceInstance);

        /// <summary>
        /// With no CharSet, the char array receives ANSI text that is converted back through [Out].
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerGetSettingsXml(Int32 nAnalyzerUniqueId, [MarshalAs(UnmanagedType.LPArray)] [In] [Out] char[] pBuffer, Int32 lenBuffer);

        /// <summary>
        /// Returns nothing, like wanDrawDesignTimeCtrlBackground. The hDC is a four-byte Int32.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern void wanDrawDesignTime(Int32 nAnalyzerUniqueId, Int32 hDC, Int32 nWidthInPixels, Int32 nHeightInPixels);

        /// <summary>
        /// The settings string is converted to ANSI because no CharSet is set.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerLoadSettingsFromString(Int32 nAnalyzerUniqueId, String szSettings);
        /// <summary>
        /// Returns Int32 and fills an ANSI char buffer. bFromActiveX crosses as a four-byte BOOL.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int32 wanStartEditor(Int32 nAnalyzerUniqueId, [MarshalAs(UnmanagedType.LPArray)] [In] [Out] char[] pBuffer, Int32 lenBuffer, Int32 nWidthInPixels, Int32 nHeightInPixels, Boolean bFromActiveX);
        /// <summary>
        /// Takes an ANSI file name and fills a caller-owned ANSI char buffer.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int32 wanLoadTemplate(Int32 nAnalyzerUniqueId, String strFilename, [MarshalAs(UnmanagedType.LPArray)] [In] [Out] char[] pBuffer, Int32 lenBuffer);
        /// <summary>
        /// Returns Int32 and takes an ANSI file name.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int32 wanSaveTemplate(Int32 nAnalyzerUniqueId, String strFilename);

        /// <summary>
        /// Takes only the analyzer id.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerResetSettings(Int32 nAnalyzerUniqueId);

        /// <summary>
        /// The delegate is marshaled as a native function pointer that stays valid only while the
        /// delegate object is reachable. Nothing here stores a reference to it, so the caller must
        /// keep it alive for as long as the native side may call it.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanSetCustomPaintFunction(Int32 nAnalyzerUniqueId, AudioWaveformAnalyzer.DrawCallbackFunction pFunction);

        /// <summary>
        /// bEnable crosses as a four-byte BOOL.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanAutoWaveAnalysisOnLoadEnable(Int32 nAnalyzerUniqueId, Boolean bEnable);

        /// <summary>
        /// The offset is a signed Int32 by value, so negative offsets pass unchanged.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanWaveformAnalyzerTimeRulersOffsetSet(Int32 nAnalyzerUniqueId, Int32 nTimeOffsetInMs);

        /// <summary>
        /// Start and end are Int32 values passed by value.
        /// </summary>
        [DllImport("WavRenvatecEng.dll")]
        internal static extern Int16 wanAnalyzeSoundFromFileRangeSet(Int32 nAnalyzerUniqueId, Int32 nStartPosition, Int32 nEndPosition);


        /// <summary>
        /// Returns the native one-byte result already converted to a managed bool.
        /// </summary>
        public Boolean GetInitInfo(Int16 nVersion, String szProductKey)
        {
            return wanGetInitInfo(nVersion, szProductKey);
        }
        /// <summary>
        /// Passes the handle through as an Int32, unchanged.
        /// </summary>
        public Boolean GetInitInfoDotNet(Int16 nVersion, String szProductKey, Int32 handle)
        {
            return wanGetInitInfoDotNet(nVersion, szProductKey, handle);
        }
        /// <summary>
        /// Fills a 256-character buffer through the native call and keeps the text before the first
        /// NUL. If the native side writes five characters and a terminator, Split returns those
        /// five as its first element. If nothing is written, the array stays all '\0' and the
        /// result is an empty string. If no NUL appears, all 256 characters are kept.
        /// </summary>
        public string GetVersion()
        {
            // The array size and the length passed to the native call must stay equal so the
            // native side is told the buffer's real capacity.
            char[] achar = new char[256];
            // The native call's result is void, so failure shows only as an unchanged buffer.
            wanGetVersion(achar, 256);
            // The string is the text before the terminator the native code wrote.
            String value = new String(achar).Split('\0')[0];
            return value;
        }
        /// <summary>
        /// Returns the Int32 by value without change.
        /// </summary>
        public Int32 GetInternalBuild()
        {
            return wanGetInternalBuild();
        }
        /// <summary>
        /// Passes the string through for ANSI conversion at the import.
        /// </summary>
        public Boolean DotNetInit(String szInitString)
        {
            return wanDotNetInit(szInitString);
        }
        /// <summary>
        /// Nothing is returned, so a caller gets no success signal from this method.
        /// </summary>
        public void DotNetExit()
        {
            wanDotNetExit();
        }

        /// <summary>
        /// Returns the engine's own error value; the runtime's Win32 error is not involved.
        /// </summary>
        public Int32 GetLastError()
        {
            return wanGetLastError();
        }

        /// <summary>
        /// Forwards the four-byte hDC and sizes unchanged.
        /// </summary>
        public void DrawDesignTimeCtrlBackground(Int32 nIndex, Int32 hDC, Int32 nWidthInPixels, Int32 nHeightInPixels)
        {
            wanDrawDesignTimeCtrlBackground(nIndex, hDC, nWidthInPixels, nHeightInPixels);
        }

        /// <summary>
        /// The ref parameter is forwarded as ref, so the native write lands in the caller's own
        /// variable, not in a copy held by this method.
        /// </summary>
        public Int16 WaveformAnalyzerCreate(Int32 hWndControl, Int32 dwX, Int32 dwY, Int32 dwWidth, Int32 dwHeight, ref Int32 nAnalyzerUniqueId)
        {
            return wanWaveformAnalyzerCreate(hWndControl, dwX, dwY, dwWidth, dwHeight, ref nAnalyzerUniqueId);
        }
        /// <summary>
        /// Forwards the extra color by value and the id by reference, as in the import.
        /// </summary>
        public Int16 WaveformAnalyzerCreateDotNet(Int32 hWndControl, Int32 dwX, Int32 dwY, Int32 dwWidth, Int32 dwHeight, Int32 colorBackGround, ref Int32 nAnalyzerUniqueId)
        {
            return wanWaveformAnalyzerCreateDotNet(hWndControl, dwX, dwY, dwWidth, dwHeight, colorBackGround, ref nAnalyzerUniqueId);
        }
        /// <summary>
        /// The duration reaches the caller's variable through the forwarded ref.
        /// </summary>
        public Int16 WaveformAnalyzerGetSoundDurationMs(Int32 nAnalyzerUniqueId, ref Int32 nDurationMs)
        {
            return wanWaveformAnalyzerGetSoundDurationMs(nAnalyzerUniqueId, ref nDurationMs);
        }

        /// <summary>
        /// Both ref arguments are forwarded, so the native values land in the caller's variables.
        /// </summary>
        public Int16 WaveformAnalyzerGetDisplayRange(Int32 nAnalyzerUniqueId, ref Int32 nBeginPosInMs, ref Int32 nEndPosInMs)
        {
            return wanWaveformAnalyzerGetDisplayRange(nAnalyzerUniqueId, ref nBeginPosInMs, ref nEndPosInMs);
        }
        /// <summary>
        /// The caller's bool is converted to and from VARIANT_BOOL by the import's marshaling, not
        /// by this method.
        /// </summary>
        public Int16 WaveformAnalyzerGetSelection(Int32 nAnalyzerUniqueId, ref Boolean bSelectionAvailable, ref Int32 nStartSelectionInMs, ref Int32 nEndSelectionInMs)
        {
            return wanWaveformAnalyzerGetSelection(nAnalyzerUniqueId, ref bSelectionAvailable, ref nStartSelectionInMs, ref nEndSelectionInMs);
        }
        /// <summary>
        /// Both outputs reach the caller through the forwarded refs.
        /// </summary>
        public Int16 WaveformAnalyzerGetDisplayWidth(Int32 nAnalyzerUniqueId, ref Int32 nWidthInMs, ref Int32 nWidthInPixels)
        {
            return wanWaveformAnalyzerGetDisplayWidth(nAnalyzerUniqueId, ref nWidthInMs, ref nWidthInPixels);
        }
        /// <summary>
        /// Hands the caller's descriptor to the import without making a copy of its own.
        /// </summary>
        public Int16 WaveformAnalyzerMouseActionGet2(Int32 nAnalyzerUniqueId, Int32 dwUniqueId, MOUSE_ACTION_DESC_2 MouseActionDesc)
        {
            return wanWaveformAnalyzerMouseActionGet2(nAnalyzerUniqueId, dwUniqueId, MouseActionDesc);
        }
        /// <summary>
        /// Same forwarding as the Get2 wrapper, for the other descriptor type.
        /// </summary>
        public Int16 WaveformAnalyzerMouseActionGet3(Int32 nAnalyzerUniqueId, Int32 dwUniqueId, MOUSE_ACTION_DESC_3 MouseActionDesc)
        {
            return wanWaveformAnalyzerMouseActionGet3(nAnalyzerUniqueId, dwUniqueId, MouseActionDesc);
        }

        /// <summary>
        /// The Int16 id and ref position are passed straight through.
        /// </summary>
        public Int16 WaveformAnalyzerVerticalLineGetPosition(Int32 nAnalyzerUniqueId, Int16 nUniqueId, ref Int32 nPosition)
        {
            return wanWaveformAnalyzerVerticalLineGetPosition(nAnalyzerUniqueId, nUniqueId, ref nPosition);
        }
        /// <summary>
        /// Forwards the rectangle values in the order received.
        /// </summary>
        public Int16 WaveformAnalyzerMove(Int32 nAnalyzerUniqueId, Int32 dwX, Int32 dwY, Int32 dwWidth, Int32 dwHeight)
        {
            return wanWaveformAnalyzerMove(nAnalyzerUniqueId, dwX, dwY, dwWidth, dwHeight);
        }
        public Int16 WaveformAnalyzerShow(Int32 nAnalyzerUniqueId, Boolean bShow)
        {
            return wanWaveformAnalyzerShow(nAnalyzerUniqueId, bShow);
        }
        /// <summary>
        /// Returns the native status; the caller's id variable is left as it was.
        /// </summary>
        public Int16 WaveformAnalyzerDestroy(Int32 nAnalyzerUniqueId)
        {
            return wanWaveformAnalyzerDestroy(nAnalyzerUniqueId);
        }
        public Int16 WaveformAnalyzerRefresh(Int32 nAnalyzerUniqueId)
        {
            return wanWaveformAnalyzerRefresh(nAnalyzerUniqueId);
        }

        /// <summary>
        /// The path is converted to ANSI inside the import, not here.
        /// </summary>
        public Int16 AnalyzeSoundFromFile(Int32 nAnalyzerUniqueId, String strPathname)
        {
            return wanAnalyzeSoundFromFile(nAnalyzerUniqueId, strPathname);
        }
        /// <summary>
        /// Forwards all format arguments in the order the import declares.
        /// </summary>
        public Int16 AnalyzeSoundFromFileRaw(Int32 nAnalyzerUniqueId, String strPathname, Int16 nEncodeMode, Boolean bIsBigEndian, Int32 nFrequency, Int32 nChannels)
        {
            return wanAnalyzeSoundFromFileRaw(nAnalyzerUniqueId, strPathname, nEncodeMode, bIsBigEndian, nFrequency, nChannels);
        }
        /// <summary>
        /// Keeps the Int32 return width of the import.
        /// </summary>
        public Int32 CancelAnalyseSoundWaveform(Int32 nAnalyzerUniqueId)
        {
            return wanCancelAnalyseSoundWaveform(nAnalyzerUniqueId);
        }

        /// <summary>
        /// Forwards all eleven arguments positionally.
        /// </summary>
        public Int16 DrawWaveformOnHDC(Int32 nAnalyzerUniqueId, Int32 hDC, Int32 nPosLeft, Int32 nPosTop, Int32 nWidth, Int32 nHeight, Int16 nWaveformType, Boolean bUseHalfColorsForPeaks, Boolean bShowVerticalLines, Int32 nStartPosInMs, Int32 nEndPosInMs)
        {
            return wanDrawWaveformOnHDC(nAnalyzerUniqueId, hDC, nPosLeft, nPosTop, nWidth, nHeight, nWaveformType, bUseHalfColorsForPeaks, bShowVerticalLines, nStartPosInMs, nEndPosInMs);
        }
        /// <summary>
        /// Passes the range, size, type and file name through unchanged.
        /// </summary>
        public Int16 CreateSoundWaveformOnSizedBitmap(Int32 nAnalyzerUniqueId, Int32 nStartPos, Int32 nEndPos, Int32 nBitmapWidth, Int32 nBitmapHeight, Int16 nWaveformType, String strFileName)
        {
            return wanCreateSoundWaveformOnSizedBitmap(nAnalyzerUniqueId, nStartPos, nEndPos, nBitmapWidth, nBitmapHeight, nWaveformType, strFileName);
        }
        /// <summary>
        /// Adds the two format arguments after the file name, as in the import.
        /// </summary>
        public Int16 CreateSoundWaveformOnSizedBitmap2(Int32 nAnalyzerUniqueId, Int32 nStartPos, Int32 nEndPos, Int32 nBitmapWidth, Int32 nBitmapHeight, Int16 nWaveformType, String strFileName, Int16 nFormat, Int32 nFormatParameter)
        {
            return wanCreateSoundWaveformOnSizedBitmap2(nAnalyzerUniqueId, nStartPos, nEndPos, nBitmapWidth, nBitmapHeight, nWaveformType, strFileName, nFormat, nFormatParameter);
        }
        /// <summary>
        /// The count reaches the caller through the forwarded ref.
        /// </summary>
        public Int16 GetSoundWaveformPeaksNum(Int32 nAnalyzerUniqueId, ref Int32 nPeaksNum)
        {
            return wanGetSoundWaveformPeaksNum(nAnalyzerUniqueId, ref nPeaksNum);
        }
        /// <summary>
        /// Forwarding by ref keeps the caller's location, so a ref arr[0] passed in still points at
        /// the caller's array element when the native call runs.
        /// </summary>
        public Int16 GetSoundWaveformPeaks(Int32 nAnalyzerUniqueId, ref Int16 pPeaksMinDest, ref Int16 pPeaksMaxDest, Int16 nWaveformType)
        {
            return wanGetSoundWaveformPeaks(nAnalyzerUniqueId, ref pPeaksMinDest, ref pPeaksMaxDest, nWaveformType);
        }
        /// <summary>
        /// The range goes by value and the count comes back through the ref.
        /// </summary>
        public Int16 GetSoundWaveformPeaksNumForRange(Int32 nAnalyzerUniqueId, Int32 nStartPos, Int32 nEndPos, ref Int32 nPeaksNum)
        {
            return wanGetSoundWaveformPeaksNumForRange(nAnalyzerUniqueId, nStartPos, nEndPos, ref nPeaksNum);
        }
        /// <summary>
        /// Same ref forwarding as the whole-sound peaks method, with the range added.
        /// </summary>
        public Int16 GetSoundWaveformPeaksForRange(Int32 nAnalyzerUniqueId, Int32 nStartPos, Int32 nEndPos, ref Int16 pPeaksMinDest, ref Int16 pPeaksMaxDest, Int16 nWaveformType)
        {
            return wanGetSoundWaveformPeaksForRange(nAnalyzerUniqueId, nStartPos, nEndPos, ref pPeaksMinDest, ref pPeaksMaxDest, nWaveformType);
        }
        /// <summary>
        /// Both float results reach the caller through the forwarded refs.
        /// </summary>
        public Int16 GetSoundWaveformMinMaxPeakLevelsForRange(Int32 nAnalyzerUniqueId, Int32 nStartPos, Int32 nEndPos, ref float pPeakMinPerc, ref float pPeakMaxPerc, Int16 nWaveformType)
        {
            return wanGetSoundWaveformMinMaxPeakLevelsForRange(nAnalyzerUniqueId, nStartPos, nEndPos, ref pPeakMinPerc, ref pPeakMaxPerc, nWaveformType);
        }
        /// <summary>
        /// The float output reaches the caller through the forwarded ref.
        /// </summary>
        public Int16 GetSoundWaveformPeakDurationMs(Int32 nAnalyzerUniqueId, ref float fPeakDuration)
        {
            return wanGetSoundWaveformPeakDurationMs(nAnalyzerUniqueId, ref fPeakDuration);
        }
        /// <summary>
        /// Both Int32 outputs reach the caller through the forwarded refs.
        /// </summary>
        public Int16 GetSoundWaveformMaxPeaks(Int32 nAnalyzerUniqueId, ref Int32 pPeakLeft, ref Int32 pPeakRight)
        {
            return wanGetSoundWaveformMaxPeaks(nAnalyzerUniqueId, ref pPeakLeft, ref pPeakRight);
        }
        /// <summary>
        /// Returns the import's Int32 with no conversion.
        /// </summary>
        public Int32 GetSoundWaveformBitmap(Int32 nAnalyzerUniqueId)
        {
            return wanGetSoundWaveformBitmap(nAnalyzerUniqueId);
        }
        /// <summary>
        /// Passes the path through; the ANSI conversion happens in the import.
        /// </summary>
        public Int16 SoundWaveformPeaksSave(Int32 nAnalyzerUniqueId, String strPathname)
        {
            return wanSoundWaveformPeaksSave(nAnalyzerUniqueId, strPathname);
        }
        /// <summary>
        /// Passes the path through unchanged.
        /// </summary>
        public Int16 SoundWaveformPeaksLoad(Int32 nAnalyzerUniqueId, String strPathname)
        {
            return wanSoundWaveformPeaksLoad(nAnalyzerUniqueId, strPathname);
        }

        /// <summary>
        /// The four refs are forwarded, so all four native values reach the caller's variables.
        /// </summary>
        public Int16 WaveformAnalyzerInfoGet(Int32 nAnalyzerUniqueId, ref Int32 nTotalPeaksDetected, ref float fPeakDurationInMs, ref Int32 nMaxPeakLeft, ref Int32 nMaxPeakRight)
        {
            return wanWaveformAnalyzerInfoGet(nAnalyzerUniqueId, ref nTotalPeaksDetected, ref fPeakDurationInMs, ref nMaxPeakLeft, ref nMaxPeakRight);
        }

        /// <summary>
        /// Forwards only the id.
        /// </summary>
        public Int16 WaveformAnalyzerFreeMemory(Int32 nAnalyzerUniqueId)
        {
            return wanWaveformAnalyzerFreeMemory(nAnalyzerUniqueId);
        }

        /// <summary>
        /// Takes begin and end by value, unlike the getter's refs.
        /// </summary>
        public Int16 WaveformAnalyzerSetDisplayRange(Int32 nAnalyzerUniqueId, Int32 nBeginPosInMs, Int32 nEndPosInMs)
        {
            return wanWaveformAnalyzerSetDisplayRange(nAnalyzerUniqueId, nBeginPosInMs, nEndPosInMs);
        }
        /// <summary>
        /// The caller's bool is sent as a four-byte BOOL by the import.
        /// </summary>
        public Int16 WaveformAnalyzerSetSelection(Int32 nAnalyzerUniqueId, Boolean bSelectionAvailable, Int32 nStartSelectionInMs, Int32 nEndSelectionInMs)
        {
            return wanWaveformAnalyzerSetSelection(nAnalyzerUniqueId, bSelectionAvailable, nStartSelectionInMs, nEndSelectionInMs);
        }
        /// <summary>
        /// Negative pixel counts pass through unchanged.
        /// </summary>
        public Int16 WaveformAnalyzerScroll(Int32 nAnalyzerUniqueId, Int32 nPixels)
        {
            return wanWaveformAnalyzerScroll(nAnalyzerUniqueId, nPixels);
        }
        /// <summary>
        /// Forwards the bool unchanged.
        /// </summary>
        public Int16 WaveformAnalyzerZoomToSelection(Int32 nAnalyzerUniqueId, Boolean bRemoveSelectionAfterZoom)
        {
            return wanWaveformAnalyzerZoomToSelection(nAnalyzerUniqueId, bRemoveSelectionAfterZoom);
        }
        public Int16 WaveformAnalyzerZoomToFullSound(Int32 nAnalyzerUniqueId)
        {
            return wanWaveformAnalyzerZoomToFullSound(nAnalyzerUniqueId);
        }
        /// <summary>
        /// Passes the Int16 direction through without checking it.
        /// </summary>
        public Int16 WaveformAnalyzerZoom(Int32 nAnalyzerUniqueId, Int16 nZoomDirection)
        {
            return wanWaveformAnalyzerZoom(nAnalyzerUniqueId, nZoomDirection);
        }

        /// <summary>
        /// The two IntPtr cursor handles are forwarded as received.
        /// </summary>
        public Int16 WaveformAnalyzerSetCursors(Int32 nAnalyzerUniqueId, Int16 nCursorMode, IntPtr hCursorResize, IntPtr hCursorPan)
        {
            return wanWaveformAnalyzerSetCursors(nAnalyzerUniqueId, nCursorMode, hCursorResize, hCursorPan);
        }
        public Int16 WaveformAnalyzerEnableSelection(Int32 nAnalyzerUniqueId, Boolean bEnable)
        {
            return wanWaveformAnalyzerEnableSelection(nAnalyzerUniqueId, bEnable);
        }
        /// <summary>
        /// Passes the path and mode through unchanged.
        /// </summary>
        public Int16 WaveformAnalyzerSetBackPictureFromFile(Int32 nAnalyzerUniqueId, String szPathname, Int16 nMode)
        {
            return wanWaveformAnalyzerSetBackPictureFromFile(nAnalyzerUniqueId, szPathname, nMode);
        }
        /// <summary>
        /// Forwards the Int32 bitmap handle.
        /// </summary>
        public Int16 WaveformAnalyzerSetBackPictureFromHandle(Int32 nAnalyzerUniqueId, Int32 hBitmap, Int16 nMode)
        {
            return wanWaveformAnalyzerSetBackPictureFromHandle(nAnalyzerUniqueId, hBitmap, nMode);
        }
        /// <summary>
        /// The percentage is an Int16, so callers holding an int must narrow it before calling.
        /// </summary>
        public Int16 WaveformAnalyzerSetVerticalZoomFactor(Int32 nAnalyzerUniqueId, Int16 nZoomPercentage)
        {
            return wanWaveformAnalyzerSetVerticalZoomFactor(nAnalyzerUniqueId, nZoomPercentage);
        }
        /// <summary>
        /// Keeps the Int32 return width and forwards the four ref outputs.
        /// </summary>
        public Int32 WaveformAnalyzerGetRectangle(Int32 nAnalyzerUniqueId, Int16 nIdRectangle, Int16 nIdSecondary, ref Int32 nLeft, ref Int32 nTop, ref Int32 nWidth, ref Int32 nHeight)
        {
            return wanWaveformAnalyzerGetRectangle(nAnalyzerUniqueId, nIdRectangle, nIdSecondary, ref nLeft, ref nTop, ref nWidth, ref nHeight);
        }
        public Int16 WaveformAnalyzerEnableVertLineMouseMove(Int32 nAnalyzerUniqueId, Boolean bEnable)
        {
            return wanWaveformAnalyzerEnableVertLineMouseMove(nAnalyzerUniqueId, bEnable);
        }
        /// <summary>
        /// The width is an Int16 passed by value.
        /// </summary>
        public Int16 WaveformAnalyzerSetPositionLineWidth(Int32 nAnalyzerUniqueId, Int16 nWidthInPixels)
        {
            return wanWaveformAnalyzerSetPositionLineWidth(nAnalyzerUniqueId, nWidthInPixels);
        }
        public Int16 WaveformAnalyzerSetPlaybackLineWidth(Int32 nAnalyzerUniqueId, Int16 nWidthInPixels)
        {
            return wanWaveformAnalyzerSetPlaybackLineWidth(nAnalyzerUniqueId, nWidthInPixels);
        }

        /// <summary>
        /// The name is converted to ANSI in the import; this wrapper adds nothing.
        /// </summary>
        public Int16 WaveformAnalyzerGraphicItemVerticalLineAdd(Int32 nAnalyzerUniqueId, String strFriendlyName, Int32 nPosInMs, Int32 color, Int16 nMode, Int16 nWidth, Int16 nTransparentFactor)
        {
            return wanWaveformAnalyzerGraphicItemVerticalLineAdd(nAnalyzerUniqueId, strFriendlyName, nPosInMs, color, nMode, nWidth, nTransparentFactor);
        }
        /// <summary>
        /// Forwards the item id and the style values in declaration order.
        /// </summary>
        public Int16 WaveformAnalyzerGraphicItemVerticalLineSetParams(Int32 nAnalyzerUniqueId, Int16 nUniqueId, Int32 color, Int16 nMode, Int16 nWidth, Int16 nTransparentFactor)
        {
            return wanWaveformAnalyzerGraphicItemVerticalLineSetParams(nAnalyzerUniqueId, nUniqueId, color, nMode, nWidth, nTransparentFactor);
        }

        /// <summary>
        /// Forwards all ten arguments positionally.
        /// </summary>
        public Int16 WaveformAnalyzerGraphicItemHorizontalLineAdd(Int32 nAnalyzerUniqueId, String strFriendlyName, Int32 nBeginPosition, Int32 nEndPosition, Int32 color, Int16 nMode, Int16 nChannel, Int16 nHeight, Int16 nVertPosInPerc, Int16 nTransparentFactor)
        {
            return wanWaveformAnalyzerGraphicItemHorizontalLineAdd(nAnalyzerUniqueId, strFriendlyName, nBeginPosition, nEndPosition, color, nMode, nChannel, nHeight, nVertPosInPerc, nTransparentFactor);
        }
        /// <summary>
        /// Forwards the item id and the style values unchanged.
        /// </summary>
        public Int16 WaveformAnalyzerGraphicItemHorizontalLineSetParams(Int32 nAnalyzerUniqueId, Int16 nUniqueId, Int32 color, Int16 nMode, Int16 nChannel, Int16 nHeight, Int16 nVertPosInPerc, Int16 nTransparentFactor)
        {
            return wanWaveformAnalyzerGraphicItemHorizontalLineSetParams(nAnalyzerUniqueId, nUniqueId, color, nMode, nChannel, nHeight, nVertPosInPerc, nTransparentFactor);
        }

        /// <summary>
        /// Passes both colors and the transparency through.
        /// </summary>
        public Int16 WaveformAnalyzerGraphicItemWaveRangeAdd(Int32 nAnalyzerUniqueId, String strFriendlyName, Int32 nBeginPosition, Int32 nEndPosition, Int32 colorBack, Int32 colorWave, Int16 nTransparentFactor)
        {
            return wanWaveformAnalyzerGraphicItemWaveRangeAdd(nAnalyzerUniqueId, strFriendlyName, nBeginPosition, nEndPosition, colorBack, colorWave, nTransparentFactor);
        }
        /// <summary>
        /// Forwards the item id, both colors and the transparency unchanged.
        /// </summary>
        public Int16 WaveformAnalyzerGraphicItemWaveRangeSetParams(Int32 nAnalyzerUniqueId, Int16 nUniqueId, Int32 colorBack, Int32 colorWave, Int16 nTransparentFactor)
        {
            return wanWaveformAnalyzerGraphicItemWaveRangeSetParams(nAnalyzerUniqueId, nUniqueId, colorBack, colorWave, nTransparentFactor);
        }

        /// <summary>
        /// Forwards the analyzer id and the Int16 item id.
        /// </summary>
        public Int16 WaveformAnalyzerGraphicItemRemove(Int32 nAnalyzerUniqueId, Int16 nUniqueId)
        {
            return wanWaveformAnalyzerGraphicItemRemove(nAnalyzerUniqueId, nUniqueId);
        }
        /// <summary>
        /// The caller owns pBuffer and its capacity. The ref length is forwarded, so any native
        /// update to it reaches the caller.
        /// </summary>
        public Int16 WaveformAnalyzerGraphicItemGetName(Int32 nAnalyzerUniqueId, Int16 nUniqueId, Char[] pBuffer, ref Int32 lenBuffer)
        {
            return wanWaveformAnalyzerGraphicItemGetName(nAnalyzerUniqueId, nUniqueId, pBuffer, ref lenBuffer);
        }
        /// <summary>
        /// The name goes to the Unicode import unchanged.
        /// </summary>
        public Int16 WaveformAnalyzerGraphicItemSetName(Int32 nAnalyzerUniqueId, Int16 nUniqueId, String strFriendlyName)
        {
            return wanWaveformAnalyzerGraphicItemSetName(nAnalyzerUniqueId, nUniqueId, strFriendlyName);
        }
        /// <summary>
        /// Has the same buffer and ref-length contract as GetName.
        /// </summary>
        public Int16 WaveformAnalyzerGraphicItemGetDescription(Int32 nAnalyzerUniqueId, Int16 nUniqueId, Char[] pBuffer, ref Int32 lenBuffer)
        {
            return wanWaveformAnalyzerGraphicItemGetDescription(nAnalyzerUniqueId, nUniqueId, pBuffer, ref lenBuffer);
        }
        /// <summary>
        /// The description goes to the Unicode import unchanged.
        /// </summary>
        public Int16 WaveformAnalyzerGraphicItemSetDescription(Int32 nAnalyzerUniqueId, Int16 nUniqueId, String strDescription)
        {
            return wanWaveformAnalyzerGraphicItemSetDescription(nAnalyzerUniqueId, nUniqueId, strDescription);
        }

        /// <summary>
        /// Both positions come back through the forwarded refs.
        /// </summary>
        public Int16 WaveformAnalyzerGraphicItemPositionGet(Int32 nAnalyzerUniqueId, Int16 nUniqueId, ref Int32 nBeginPosition, ref Int32 nEndPosition)
        {
            return wanWaveformAnalyzerGraphicItemPositionGet(nAnalyzerUniqueId, nUniqueId, ref nBeginPosition, ref nEndPosition);
        }
        /// <summary>
        /// Takes the positions by value, mirroring the getter.
        /// </summary>
        public Int16 WaveformAnalyzerGraphicItemPositionSet(Int32 nAnalyzerUniqueId, Int16 nUniqueId, Int32 nBeginPosition, Int32 nEndPosition)
        {
            return wanWaveformAnalyzerGraphicItemPositionSet(nAnalyzerUniqueId, nUniqueId, nBeginPosition, nEndPosition);
        }
        /// <summary>
        /// The position comes back through the forwarded ref.
        /// </summary>
        public Int16 WaveformAnalyzerGraphicItemVertPositionGet(Int32 nAnalyzerUniqueId, Int16 nUniqueId, ref Int32 nPosition)
        {
            return wanWaveformAnalyzerGraphicItemVertPositionGet(nAnalyzerUniqueId, nUniqueId, ref nPosition);
        }
        /// <summary>
        /// Takes the position by value, mirroring the getter.
        /// </summary>
        public Int16 WaveformAnalyzerGraphicItemVertPositionSet(Int32 nAnalyzerUniqueId, Int16 nUniqueId, Int32 nPosition)
        {
            return wanWaveformAnalyzerGraphicItemVertPositionSet(nAnalyzerUniqueId, nUniqueId, nPosition);
        }
        /// <summary>
        /// Forwards the bool unchanged.
        /// </summary>
        public Int16 WaveformAnalyzerGraphicItemShow(Int32 nAnalyzerUniqueId, Int16 nUniqueId, Boolean bShow)
        {
            return wanWaveformAnalyzerGraphicItemShow(nAnalyzerUniqueId, nUniqueId, bShow);
        }
        /// <summary>
        /// The type reaches the caller's Int16 through the forwarded ref.
        /// </summary>
        public Int16 WaveformAnalyzerGraphicItemGetType(Int32 nAnalyzerUniqueId, Int16 nUniqueId, ref Int16 nType)
        {
            return wanWaveformAnalyzerGraphicItemGetType(nAnalyzerUniqueId, nUniqueId, ref nType);
        }
        /// <summary>
        /// Forwards the path for ANSI conversion at the import.
        /// </summary>
        public Int16 WaveformAnalyzerGraphicItemsLoad(Int32 nAnalyzerUniqueId, String szPathname)
        {
            return wanWaveformAnalyzerGraphicItemsLoad(nAnalyzerUniqueId, szPathname);
        }
        /// <summary>
        /// Forwards the path for ANSI conversion at the import.
        /// </summary>
        public Int16 WaveformAnalyzerGraphicItemsSave(Int32 nAnalyzerUniqueId, String szPathname)
        {
            return wanWaveformAnalyzerGraphicItemsSave(nAnalyzerUniqueId, szPathname);
        }


        /// <summary>
        /// Passes the Int32 mask through.
        /// </summary>
        public Int16 WaveformAnalyzerGraphicItemsMaskSet(Int32 nAnalyzerUniqueId, Int32 nGraphicItemsMask)
        {
            return wanWaveformAnalyzerGraphicItemsMaskSet(nAnalyzerUniqueId, nGraphicItemsMask);
        }
        /// <summary>
        /// Forwards the mask and the bool unchanged.
        /// </summary>
        public Int16 WaveformAnalyzerEnableGraphicItemsMouseMove(Int32 nAnalyzerUniqueId, Int32 nGraphicItemsMask, Boolean bEnable)
        {
            return wanWaveformAnalyzerEnableGraphicItemsMouseMove(nAnalyzerUniqueId, nGraphicItemsMask, bEnable);
        }

        /// <summary>
        /// The count reaches the caller through the forwarded ref Int16.
        /// </summary>
        public Int16 WaveformAnalyzerGraphicItemsCountGet(Int32 nAnalyzerUniqueId, Int16 nType, ref Int16 nCount)
        {
            return wanWaveformAnalyzerGraphicItemsCountGet(nAnalyzerUniqueId, nType, ref nCount);
        }
        /// <summary>
        /// The id is written into the caller's Int16 through the forwarded ref.
        /// </summary>
        public Int16 WaveformAnalyzerGraphicItemUniqueIdGet(Int32 nAnalyzerUniqueId, Int16 nType, Int16 nIndex, ref Int16 nUniqueId)
        {
            return wanWaveformAnalyzerGraphicItemUniqueIdGet(nAnalyzerUniqueId, nType, nIndex, ref nUniqueId);
        }
        /// <summary>
        /// Acts on a type as a whole; the bool is forwarded unchanged.
        /// </summary>
        public Int16 WaveformAnalyzerGraphicItemsTypeShow(Int32 nAnalyzerUniqueId, Int16 nType, Boolean bShow)
        {
            return wanWaveformAnalyzerGraphicItemsTypeShow(nAnalyzerUniqueId, nType, bShow);
        }
        /// <summary>
        /// Forwards the analyzer id and the Int16 type.
        /// </summary>
        public Int16 WaveformAnalyzerGraphicItemsTypeRemove(Int32 nAnalyzerUniqueId, Int16 nType)
        {
            return wanWaveformAnalyzerGraphicItemsTypeRemove(nAnalyzerUniqueId, nType);
        }

        /// <summary>
        /// The struct is forwarded by ref, so fields filled natively reach the caller's instance.
        /// </summary>
        public Int16 WaveformAnalyzerGetGeneralSettings(Int32 nAnalyzerUniqueId, ref WANALYZER_GENERAL_SETTINGS_DLL config)
        {
            return wanWaveformAnalyzerGetGeneralSettings(nAnalyzerUniqueId, ref config);
        }
        /// <summary>
        /// Forwards the caller's struct by ref.
        /// </summary>
        public Int16 WaveformAnalyzerSetGeneralSettings(Int32 nAnalyzerUniqueId, ref WANALYZER_GENERAL_SETTINGS_DLL config)
        {
            return wanWaveformAnalyzerSetGeneralSettings(nAnalyzerUniqueId, ref config);
        }

        /// <summary>
        /// Same by-ref struct forwarding as the general settings.
        /// </summary>
        public Int16 WaveformAnalyzerGetScrollbarsSettings(Int32 nAnalyzerUniqueId, ref WANALYZER_SCROLLBARS_SETTINGS_DLL config)
        {
            return wanWaveformAnalyzerGetScrollbarsSettings(nAnalyzerUniqueId, ref config);
        }
        /// <summary>
        /// Forwards the caller's struct by ref.
        /// </summary>
        public Int16 WaveformAnalyzerSetScrollbarsSettings(Int32 nAnalyzerUniqueId, ref WANALYZER_SCROLLBARS_SETTINGS_DLL config)
        {
            return wanWaveformAnalyzerSetScrollbarsSettings(nAnalyzerUniqueId, ref config);
        }

        /// <summary>
        /// Forwards the config struct, the font struct, the buffer and its ref length in one call.
        /// </summary>
        public Int16 WaveformAnalyzerGetRulersSettings(Int32 nAnalyzerUniqueId, ref WANALYZER_RULERS_SETTINGS_DLL config, ref ADJ_LOGFONT_DLL logfont, Char[] pBuffer, ref Int32 lenBuffer)
        {
            return wanWaveformAnalyzerGetRulersSettings(nAnalyzerUniqueId, ref config, ref logfont, pBuffer, ref lenBuffer);
        }
        /// <summary>
        /// Passes the Int32 font handle through.
        /// </summary>
        public Int16 WaveformAnalyzerSetRulersSettings(Int32 nAnalyzerUniqueId, ref WANALYZER_RULERS_SETTINGS_DLL config, Int32 hFont)
        {
            return wanWaveformAnalyzerSetRulersSettings(nAnalyzerUniqueId, ref config, hFont);
        }

        /// <summary>
        /// Same by-ref struct forwarding as the other settings getters.
        /// </summary>
        public Int16 WaveformAnalyzerGetWaveSettings(Int32 nAnalyzerUniqueId, ref WANALYZER_WAVEFORM_SETTINGS_DLL config)
        {
            return wanWaveformAnalyzerGetWaveSettings(nAnalyzerUniqueId, ref config);
        }
        /// <summary>
        /// Forwards the caller's struct by ref.
        /// </summary>
        public Int16 WaveformAnalyzerSetWaveSettings(Int32 nAnalyzerUniqueId, ref WANALYZER_WAVEFORM_SETTINGS_DLL config)
        {
            return wanWaveformAnalyzerSetWaveSettings(nAnalyzerUniqueId, ref config);
        }

        /// <summary>
        /// Both strings go to the Unicode import and the settings go by ref.
        /// </summary>
        public Int16 WaveformAnalyzerGraphicItemVerticalLineAddEx(Int32 nAnalyzerUniqueId, String strFriendlyName, String strDescription, Int32 nPosInMs, ref WANALYZER_VERTICAL_LINE_DLL pSettings)
        {
            return wanWaveformAnalyzerGraphicItemVerticalLineAddEx(nAnalyzerUniqueId, strFriendlyName, strDescription, nPosInMs, ref pSettings);
        }
        /// <summary>
        /// Forwards the item id and the struct by ref.
        /// </summary>
        public Int16 WaveformAnalyzerGraphicItemVerticalLineSetParamsEx(Int32 nAnalyzerUniqueId, Int16 nUniqueId, ref WANALYZER_VERTICAL_LINE_DLL pSettings)
        {
            return wanWaveformAnalyzerGraphicItemVerticalLineSetParamsEx(nAnalyzerUniqueId, nUniqueId, ref pSettings);
        }
        /// <summary>
        /// The struct is filled through the forwarded ref.
        /// </summary>
        public Int16 WaveformAnalyzerGraphicItemVerticalLineGetParamsEx(Int32 nAnalyzerUniqueId, Int16 nUniqueId, ref WANALYZER_VERTICAL_LINE_DLL pSettings)
        {
            return wanWaveformAnalyzerGraphicItemVerticalLineGetParamsEx(nAnalyzerUniqueId, nUniqueId, ref pSettings);
        }

        /// <summary>
        /// Forwards the range along with the strings and the ref struct.
        /// </summary>
        public Int16 WaveformAnalyzerGraphicItemHorizontalLineAddEx(Int32 nAnalyzerUniqueId, String strFriendlyName, String strDescription, Int32 nBeginPosition, Int32 nEndPosition, ref WANALYZER_HORIZONTAL_LINE_DLL pSettings)
        {
            return wanWaveformAnalyzerGraphicItemHorizontalLineAddEx(nAnalyzerUniqueId, strFriendlyName, strDescription, nBeginPosition, nEndPosition, ref pSettings);
        }
        /// <summary>
        /// Forwards the item id and the struct by ref.
        /// </summary>
        public Int16 WaveformAnalyzerGraphicItemHorizontalLineSetParamsEx(Int32 nAnalyzerUniqueId, Int16 nUniqueId, ref WANALYZER_HORIZONTAL_LINE_DLL pSettings)
        {
            return wanWaveformAnalyzerGraphicItemHorizontalLineSetParamsEx(nAnalyzerUniqueId, nUniqueId, ref pSettings);
        }
        /// <summary>
        /// The struct is filled through the forwarded ref.
        /// </summary>
        public Int16 WaveformAnalyzerGraphicItemHorizontalLineGetParamsEx(Int32 nAnalyzerUniqueId, Int16 nUniqueId, ref WANALYZER_HORIZONTAL_LINE_DLL pSettings)
        {
            return wanWaveformAnalyzerGraphicItemHorizontalLineGetParamsEx(nAnalyzerUniqueId, nUniqueId, ref pSettings);
        }

        /// <summary>
        /// Same forwarding pattern as the horizontal-line Ex add.
        /// </summary>
        public Int16 WaveformAnalyzerGraphicItemWaveRangeAddEx(Int32 nAnalyzerUniqueId, String strFriendlyName, String strDescription, Int32 nBeginPosition, Int32 nEndPosition, ref WANALYZER_WAVE_RANGE_DLL pSettings)
        {
            return wanWaveformAnalyzerGraphicItemWaveRangeAddEx(nAnalyzerUniqueId, strFriendlyName, strDescription, nBeginPosition, nEndPosition, ref pSettings);
        }
        /// <summary>
        /// Forwards the item id and the struct by ref.
        /// </summary>
        public Int16 WaveformAnalyzerGraphicItemWaveRangeSetParamsEx(Int32 nAnalyzerUniqueId, Int16 nUniqueId, ref WANALYZER_WAVE_RANGE_DLL pSettings)
        {
            return wanWaveformAnalyzerGraphicItemWaveRangeSetParamsEx(nAnalyzerUniqueId, nUniqueId, ref pSettings);
        }
        /// <summary>
        /// The struct is filled through the forwarded ref.
        /// </summary>
        public Int16 WaveformAnalyzerGraphicItemWaveRangeGetParamsEx(Int32 nAnalyzerUniqueId, Int16 nUniqueId, ref WANALYZER_WAVE_RANGE_DLL pSettings)
        {
            return wanWaveformAnalyzerGraphicItemWaveRangeGetParamsEx(nAnalyzerUniqueId, nUniqueId, ref pSettings);
        }

        /// <summary>
        /// The path goes to the Unicode import and the settings go by ref.
        /// </summary>
        public Int16 WaveformAnalyzerGraphicItemBuddyPictureSet(Int32 nAnalyzerUniqueId, Int16 nGraphicItemUniqueID, String szPathname, ref WANALYZER_BUDDY_PICTURE_DLL pSettings)
        {
            return wanWaveformAnalyzerGraphicItemBuddyPictureSet(nAnalyzerUniqueId, nGraphicItemUniqueID, szPathname, ref pSettings);
        }
        /// <summary>
        /// pBuffer and lenBuffer are forwarded independently; keeping lenBuffer at or below
        /// pBuffer.Length is the caller's responsibility.
        /// </summary>
        public Int16 WaveformAnalyzerGraphicItemBuddyPictureSetFromMemory(Int32 nAnalyzerUniqueId, Int16 nGraphicItemUniqueID, Byte[] pBuffer, Int32 lenBuffer, ref WANALYZER_BUDDY_PICTURE_DLL pSettings)
        {
            return wanWaveformAnalyzerGraphicItemBuddyPictureSetFromMemory(nAnalyzerUniqueId, nGraphicItemUniqueID, pBuffer, lenBuffer, ref pSettings);
        }
        /// <summary>
        /// Forwards the Int32 bitmap handle and the settings struct by ref.
        /// </summary>
        public Int16 WaveformAnalyzerGraphicItemBuddyPictureSetFromHandle(Int32 nAnalyzerUniqueId, Int16 nGraphicItemUniqueID, Int32 hBitmap, ref WANALYZER_BUDDY_PICTURE_DLL pSettings)
        {
            return wanWaveformAnalyzerGraphicItemBuddyPictureSetFromHandle(nAnalyzerUniqueId, nGraphicItemUniqueID, hBitmap, ref pSettings);
        }
        /// <summary>
        /// The handle reaches the caller's Int32 through the forwarded ref.
        /// </summary>
        public Int16 WaveformAnalyzerGraphicItemBuddyPictureGet(Int32 nAnalyzerUniqueId, Int16 nGraphicItemUniqueID, ref Int32 hBitmap)
        {
            return wanWaveformAnalyzerGraphicItemBuddyPictureGet(nAnalyzerUniqueId, nGraphicItemUniqueID, ref hBitmap);
        }
        /// <summary>
        /// Forwards the settings struct by ref.
        /// </summary>
        public Int16 WaveformAnalyzerGraphicItemBuddyPictureSetParams(Int32 nAnalyzerUniqueId, Int16 nGraphicItemUniqueID, ref WANALYZER_BUDDY_PICTURE_DLL pSettings)
        {
            return wanWaveformAnalyzerGraphicItemBuddyPictureSetParams(nAnalyzerUniqueId, nGraphicItemUniqueID, ref pSettings);
        }
        /// <summary>
        /// The settings struct is filled through the forwarded ref.
        /// </summary>
        public Int16 WaveformAnalyzerGraphicItemBuddyPictureGetParams(Int32 nAnalyzerUniqueId, Int16 nGraphicItemUniqueID, ref WANALYZER_BUDDY_PICTURE_DLL pSettings)
        {
            return wanWaveformAnalyzerGraphicItemBuddyPictureGetParams(nAnalyzerUniqueId, nGraphicItemUniqueID, ref pSettings);
        }

        /// <summary>
        /// Forwards both strings and both ref structs in the import's order.
        /// </summary>
        public Int16 WaveformAnalyzerGraphicItemBuddyTextSet(Int32 nAnalyzerUniqueId, Int16 nGraphicItemUniqueID, String strText, ref WANALYZER_BUDDY_TEXT_DLL pSettings, ref ADJ_LOGFONT_DLL pLogfont, String strFacename)
        {
            return wanWaveformAnalyzerGraphicItemBuddyTextSet(nAnalyzerUniqueId, nGraphicItemUniqueID, strText, ref pSettings, ref pLogfont, strFacename);
        }
        /// <summary>
        /// Both caller-owned buffers and their ref lengths are forwarded, so one call fills text
        /// and face name.
        /// </summary>
        public Int16 WaveformAnalyzerGraphicItemBuddyTextGet(Int32 nAnalyzerUniqueId, Int16 nGraphicItemUniqueID, Char[] pBufferText, ref Int32 lenBufferText, ref ADJ_LOGFONT_DLL pLogfont, Char[] pBufferFacename, ref Int32 lenBufferFacename)
        {
            return wanWaveformAnalyzerGraphicItemBuddyTextGet(nAnalyzerUniqueId, nGraphicItemUniqueID, pBufferText, ref lenBufferText, ref pLogfont, pBufferFacename, ref lenBufferFacename);
        }
        /// <summary>
        /// Forwards only the text settings struct by ref.
        /// </summary>
        public Int16 WaveformAnalyzerGraphicItemBuddyTextSetParams(Int32 nAnalyzerUniqueId, Int16 nGraphicItemUniqueID, ref WANALYZER_BUDDY_TEXT_DLL pSettings)
        {
            return wanWaveformAnalyzerGraphicItemBuddyTextSetParams(nAnalyzerUniqueId, nGraphicItemUniqueID, ref pSettings);
        }
        /// <summary>
        /// The text settings struct is filled through the forwarded ref.
        /// </summary>
        public Int16 WaveformAnalyzerGraphicItemBuddyTextGetParams(Int32 nAnalyzerUniqueId, Int16 nGraphicItemUniqueID, ref WANALYZER_BUDDY_TEXT_DLL pSettings)
        {
            return wanWaveformAnalyzerGraphicItemBuddyTextGetParams(nAnalyzerUniqueId, nGraphicItemUniqueID, ref pSettings);
        }

        /// <summary>
        /// Passes the path through unchanged.
        /// </summary>
        public Int16 WaveformAnalyzerLoadSettings(Int32 nAnalyzerUniqueId, String szPathname)
        {
            return wanWaveformAnalyzerLoadSettings(nAnalyzerUniqueId, szPathname);
        }
        /// <summary>
        /// Passes the path through unchanged.
        /// </summary>
        public Int16 WaveformAnalyzerSaveSettings(Int32 nAnalyzerUniqueId, String szPathname)
        {
            return wanWaveformAnalyzerSaveSettings(nAnalyzerUniqueId, szPathname);
        }
        /// <summary>
        /// The byte array is forwarded with its separate length, as with the other buffer methods.
        /// </summary>
        public Int16 WaveformAnalyzerGraphicItemsLoadFromBuffer(Int32 nAnalyzerUniqueId, Byte[] pBuffer, Int32 lenBuffer)
        {
            return wanWaveformAnalyzerGraphicItemsLoadFromBuffer(nAnalyzerUniqueId, pBuffer, lenBuffer);
        }
        /// <summary>
        /// The byte array is forwarded with its separate length.
        /// </summary>
        public Int16 WaveformAnalyzerLoadSettingsFromBuffer(Int32 nAnalyzerUniqueId, Byte[] pBuffer, Int32 lenBuffer)
        {
            return wanWaveformAnalyzerLoadSettingsFromBuffer(nAnalyzerUniqueId, pBuffer, lenBuffer);
        }

        /// <summary>
        /// Returns the import's Int32 unchanged; turning it into an IntPtr for the scroller methods
        /// is left to the caller.
        /// </summary>
        public Int32 WaveformScrollerCreate(Int32 nAnalyzerUniqueId, IntPtr hWndParent, Int32 dwX, Int32 dwY, Int32 dwWidth, Int32 dwHeight)
        {
            return wanWaveformScrollerCreate(nAnalyzerUniqueId, hWndParent, dwX, dwY, dwWidth, dwHeight);
        }
        /// <summary>
        /// Forwards the extra parent-background color after the rectangle.
        /// </summary>
        public Int32 WaveformScrollerCreateDotNet(Int32 nAnalyzerUniqueId, IntPtr hWndParent, Int32 dwX, Int32 dwY, Int32 dwWidth, Int32 dwHeight, Int32 colorParentBackground)
        {
            return wanWaveformScrollerCreateDotNet(nAnalyzerUniqueId, hWndParent, dwX, dwY, dwWidth, dwHeight, colorParentBackground);
        }
        /// <summary>
        /// Passes the IntPtr handle, path and mode through unchanged.
        /// </summary>
        public Int16 WaveformScrollerSetBackPictureFromFile(IntPtr hWndScroller, String szPathname, Int16 nMode)
        {
            return wanWaveformScrollerSetBackPictureFromFile(hWndScroller, szPathname, nMode);
        }
        /// <summary>
        /// Passes the IntPtr handle, Int32 bitmap handle and mode through unchanged.
        /// </summary>
        public Int16 WaveformScrollerSetBackPictureFromHandle(IntPtr hWndScroller, Int32 hBitmap, Int16 nMode)
        {
            return wanWaveformScrollerSetBackPictureFromHandle(hWndScroller, hBitmap, nMode);
        }
        /// <summary>
        /// Forwards the rectangle values in the order received.
        /// </summary>
        public Int16 WaveformScrollerMove(IntPtr hWndScroller, Int32 dwX, Int32 dwY, Int32 dwWidth, Int32 dwHeight)
        {
            return wanWaveformScrollerMove(hWndScroller, dwX, dwY, dwWidth, dwHeight);
        }
        public Int16 WaveformScrollerShow(IntPtr hWndScroller, Boolean bShow)
        {
            return wanWaveformScrollerShow(hWndScroller, bShow);
        }
        /// <summary>
        /// Forwards only the IntPtr handle.
        /// </summary>
        public Int16 WaveformScrollerDestroy(IntPtr hWndScroller)
        {
            return wanWaveformScrollerDestroy(hWndScroller);
        }
        public Int16 WaveformScrollerRefresh(IntPtr hWndScroller)
        {
            return wanWaveformScrollerRefresh(hWndScroller);
        }

        /// <summary>
        /// The duration is passed by value.
        /// </summary>
        public Int16 WaveformScrollerSetDisplayDuration(IntPtr hWndScroller, Int32 nDisplayDurationInMs)
        {
            return wanWaveformScrollerSetDisplayDuration(hWndScroller, nDisplayDurationInMs);
        }
        /// <summary>
        /// The duration reaches the caller through the forwarded ref.
        /// </summary>
        public Int16 WaveformScrollerGetDisplayDuration(IntPtr hWndScroller, ref Int32 nDisplayDurationInMs)
        {
            return wanWaveformScrollerGetDisplayDuration(hWndScroller, ref nDisplayDurationInMs);
        }
        /// <summary>
        /// Both positions come back through the forwarded refs.
        /// </summary>
        public Int16 WaveformScrollerGetDisplayRange(IntPtr hWndScroller, ref Int32 nStartPosInMs, ref Int32 nEndPosInMs)
        {
            return wanWaveformScrollerGetDisplayRange(hWndScroller, ref nStartPosInMs, ref nEndPosInMs);
        }

        public Int16 WaveformScrollerSetCursor(IntPtr hWndScroller, IntPtr hCursor)
        {
            return wanWaveformScrollerSetCursor(hWndScroller, hCursor);
        }

        /// <summary>
        /// The caller-chosen Int16 id is forwarded, and it identifies the line in the remove,
        /// position and show methods that follow.
        /// </summary>
        public Int16 WaveformScrollerVerticalLineAdd(IntPtr hWndScroller, Int16 nLineUniqueId, Int32 nPosition, Int32 color, Int16 nMode, Int16 nWidth)
        {
            return wanWaveformScrollerVerticalLineAdd(hWndScroller, nLineUniqueId, nPosition, color, nMode, nWidth);
        }
        /// <summary>
        /// Removes by the same Int16 id passed to the add.
        /// </summary>
        public Int16 WaveformScrollerVerticalLineRemove(IntPtr hWndScroller, Int16 nLineUniqueId)
        {
            return wanWaveformScrollerVerticalLineRemove(hWndScroller, nLineUniqueId);
        }
        /// <summary>
        /// The position comes back through the forwarded ref.
        /// </summary>
        public Int16 WaveformScrollerVerticalLineGetPosition(IntPtr hWndScroller, Int16 nUniqueId, ref Int32 nPosition)
        {
            return wanWaveformScrollerVerticalLineGetPosition(hWndScroller, nUniqueId, ref nPosition);
        }
        /// <summary>
        /// Takes the position by value, mirroring the getter.
        /// </summary>
        public Int16 WaveformScrollerVerticalLineSetPosition(IntPtr hWndScroller, Int16 nUniqueId, Int32 nPosition)
        {
            return wanWaveformScrollerVerticalLineSetPosition(hWndScroller, nUniqueId, nPosition);
        }
        public Int16 WaveformScrollerVerticalLineShow(IntPtr hWndScroller, Int16 nUniqueId, Boolean bShow)
        {
            return wanWaveformScrollerVerticalLineShow(hWndScroller, nUniqueId, bShow);
        }

        /// <summary>
        /// Keeps the Int32 return. The ref IntPtr is forwarded, so the native side's handle reaches
        /// the caller's variable.
        /// </summary>
        public Int32 WaveformScrollerMouseActionGet(Int32 nMouseActionUniqueId, MOUSE_ACTION_DESC_2 MouseActionDesc, ref IntPtr hWndScroller)
        {
            return wanWaveformScrollerMouseActionGet(nMouseActionUniqueId, MouseActionDesc, ref hWndScroller);
        }

        /// <summary>
        /// Passes the Int32 mask through.
        /// </summary>
        public Int16 WaveformScrollerGraphicItemsMaskSet(IntPtr hWndScroller, Int32 nMask)
        {
            return wanWaveformScrollerGraphicItemsMaskSet(hWndScroller, nMask);
        }

        /// <summary>
        /// The struct is forwarded by ref and filled natively.
        /// </summary>
        public Int16 WaveformScrollerSettingsGet(IntPtr hWndScroller, ref WSCROLLER_SETTINGS_DLL config)
        {
            return wanWaveformScrollerSettingsGet(hWndScroller, ref config);
        }
        /// <summary>
        /// Forwards the caller's struct by ref.
        /// </summary>
        public Int16 WaveformScrollerSettingsSet(IntPtr hWndScroller, ref WSCROLLER_SETTINGS_DLL config)
        {
            return wanWaveformScrollerSettingsSet(hWndScroller, ref config);
        }

        /// <summary>
        /// Forwards the format arguments that describe the bytes pushed later.
        /// </summary>
        public Int16 ExternalSoundAnalysisStart(Int32 nAnalyzerUniqueId, Int16 nEncodeModeSrc, Boolean bIsBigEndianSrc, Int32 nFrequencySrc, Int32 nChannelsSrc)
        {
            return wanExternalSoundAnalysisStart(nAnalyzerUniqueId, nEncodeModeSrc, bIsBigEndianSrc, nFrequencySrc, nChannelsSrc);
        }
        /// <summary>
        /// Forwards the array and its separate byte count unchanged, so only the first lenBuffer
        /// bytes are described to the native side.
        /// </summary>
        public Int16 ExternalSoundAnalysisPushData(Int32 nAnalyzerUniqueId, Byte[] pBuffer, Int32 lenBuffer)
        {
            return wanExternalSoundAnalysisPushData(nAnalyzerUniqueId, pBuffer, lenBuffer);
        }
        /// <summary>
        /// Forwards the bool unchanged.
        /// </summary>
        public Int16 ExternalSoundAnalysisStop(Int32 nAnalyzerUniqueId, Boolean bSuccess)
        {
            return wanExternalSoundAnalysisStop(nAnalyzerUniqueId, bSuccess);
        }

        /// <summary>
        /// The caller's char array receives the formatted text and lenBuffer states its capacity;
        /// both separator strings go through as given.
        /// </summary>
        public Int16 GetFormattedTimeFloat(Double fTimeInMs, Char[] pBuffer, Int32 lenBuffer, Boolean bShowHour, Boolean bShowMs, String strHourSeparator, String strMsSeparator, Int16 nNumberOfMsDigits)
        {
            return wanGetFormattedTimeFloat(fTimeInMs, pBuffer, lenBuffer, bShowHour, bShowMs, strHourSeparator, strMsSeparator, nNumberOfMsDigits);
        }

        /// <summary>
        /// The count reaches the caller through the forwarded ref.
        /// </summary>
        public Int16 GetRawModesCount(ref Int32 nRawModesCount)
        {
            return wanGetRawModesCount(ref nRawModesCount);
        }
        /// <summary>
        /// The description is written into the caller's char array, whose capacity lenBuffer
        /// states.
        /// </summary>
        public Int16 GetRawModeDesc(Int32 nRawModeIndex, Char[] pBuffer, Int32 lenBuffer)
        {
            return wanGetRawModeDesc(nRawModeIndex, pBuffer, lenBuffer);
        }

        /// <summary>
        /// The position is passed by value.
        /// </summary>
        public Int16 WaveformAnalyzerCurrentPlaybackPosSet(Int32 nAnalyzerUniqueId, Int32 nPositionInMs)
        {
            return wanWaveformAnalyzerCurrentPlaybackPosSet(nAnalyzerUniqueId, nPositionInMs);
        }
        /// <summary>
        /// The position comes back through the forwarded ref.
        /// </summary>
        public Int16 WaveformAnalyzerCurrentPlaybackPosGet(Int32 nAnalyzerUniqueId, ref Int32 nPositionInMs)
        {
            return wanWaveformAnalyzerCurrentPlaybackPosGet(nAnalyzerUniqueId, ref nPositionInMs);
        }

        /// <summary>
        /// Forwards only the analyzer id.
        /// </summary>
        public Int16 AnalyzeAgainLastSession(Int32 nAnalyzerUniqueId)
        {
            return wanAnalyzeAgainLastSession(nAnalyzerUniqueId);
        }
        /// <summary>
        /// Forwards the Int32 source instance unchanged.
        /// </summary>
        public Int16 SoundAnalysisCopy(Int32 nAnalyzerUniqueId, Int32 hWndSourceInstance)
        {
            return wanSoundAnalysisCopy(nAnalyzerUniqueId, hWndSourceInstance);
        }

        /// <summary>
        /// The caller's char array receives the text, with lenBuffer as its capacity.
        /// </summary>
        public Int16 WaveformAnalyzerGetSettingsXml(Int32 nAnalyzerUniqueId, Char[] pBuffer, Int32 lenBuffer)
        {
            return wanWaveformAnalyzerGetSettingsXml(nAnalyzerUniqueId, pBuffer, lenBuffer);
        }
        /// <summary>
        /// Returns nothing, matching the void import.
        /// </summary>
        public void DrawDesignTime(Int32 nAnalyzerUniqueId, Int32 hDC, Int32 nWidthInPixels, Int32 nHeightInPixels)
        {
            wanDrawDesignTime(nAnalyzerUniqueId, hDC, nWidthInPixels, nHeightInPixels);
        }
        /// <summary>
        /// Passes the settings string through for ANSI conversion at the import.
        /// </summary>
        public Int16 WaveformAnalyzerLoadSettingsFromString(Int32 nAnalyzerUniqueId, String szSettings)
        {
            return wanWaveformAnalyzerLoadSettingsFromString(nAnalyzerUniqueId, szSettings);
        }
        /// <summary>
        /// Keeps the Int32 return and forwards the caller's buffer and capacity.
        /// </summary>
        public Int32 StartEditor(Int32 nAnalyzerUniqueId, Char[] pBuffer, Int32 lenBuffer, Int32 nWidthInPixels, Int32 nHeightInPixels, Boolean bFromActiveX)
        {
            return wanStartEditor(nAnalyzerUniqueId, pBuffer, lenBuffer, nWidthInPixels, nHeightInPixels, bFromActiveX);
        }
        /// <summary>
        /// Forwards the file name and the caller's buffer with its capacity.
        /// </summary>
        public Int32 LoadTemplate(Int32 nAnalyzerUniqueId, String strFilename, Char[] pBuffer, Int32 lenBuffer)
        {
            return wanLoadTemplate(nAnalyzerUniqueId, strFilename, pBuffer, lenBuffer);
        }
        /// <summary>
        /// Keeps the Int32 return width of the import.
        /// </summary>
        public Int32 SaveTemplate(Int32 nAnalyzerUniqueId, String strFilename)
        {
            return wanSaveTemplate(nAnalyzerUniqueId, strFilename);
        }

        /// <summary>
        /// Forwards only the analyzer id.
        /// </summary>
        public Int16 WaveformAnalyzerResetSettings(Int32 nAnalyzerUniqueId)
        {
            return wanWaveformAnalyzerResetSettings(nAnalyzerUniqueId);
        }

        /// <summary>
        /// The delegate is passed straight on and not stored, so keeping it reachable while the
        /// native side may call it is the caller's job.
        /// </summary>
        public Int16 SetCustomPaintFunction(Int32 nAnalyzerUniqueId, AudioWaveformAnalyzer.DrawCallbackFunction pFunction)
        {
            return wanSetCustomPaintFunction(nAnalyzerUniqueId, pFunction);
        }

        /// <summary>
        /// Forwards the bool unchanged.
        /// </summary>
        public Int16 AutoWaveAnalysisOnLoadEnable(Int32 nAnalyzerUniqueId, Boolean bEnable)
        {
            return wanAutoWaveAnalysisOnLoadEnable(nAnalyzerUniqueId, bEnable);
        }

        /// <summary>
        /// The signed offset is passed by value.
        /// </summary>
        public Int16 WaveformAnalyzerTimeRulersOffsetSet(Int32 nAnalyzerUniqueId, Int32 nTimeOffsetInMs)
        {
            return wanWaveformAnalyzerTimeRulersOffsetSet(nAnalyzerUniqueId, nTimeOffsetInMs);
        }

        /// <summary>
        /// Forwards the start and end positions by value.
        /// </summary>
        public Int16 AnalyzeSoundFromFileRangeSet(Int32 nAnalyzerUniqueId, Int32 nStartPosition, Int32 nEndPosition)
        {
            return wanAnalyzeSoundFromFileRangeSet(nAnalyzerUniqueId, nStartPosition, nEndPosition);
        }
    }
}
