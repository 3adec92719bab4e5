// AudioWaveformAnalyzer.cs

using System;
using System.Runtime.InteropServices;

namespace WavRenvatecEngWrapper
{
	using static WavRenvatecEngWrapper.AudioWaveformAnalyzer;

	/// <summary>
	/// 64-bit implementation of wavWrapper. Every public method forwards its arguments unchanged to
	/// the WavRenvatecEng64.dll export with the same name plus the "wan" prefix, and returns the
	/// engine's result code unchanged. Nothing is checked or translated here, so callers must read
	/// the return value or GetLastError themselves.
	/// </summary>
	internal class Wavx64 : wavWrapper
	{
		#region general

		/// <summary>
		/// Binds the exports of WavRenvatecEng64.dll as static externs and exposes each one through
		/// a public instance method that passes its arguments straight to the matching extern. The
		/// class has no fields, so all state lives in the engine. Analyzers are named by the Int32
		/// id that the create calls write back, scrollers by an IntPtr handle, and graphic items
		/// and scroller lines by Int16 ids inside them. Each extern declaration fixes the native
		/// width, character set and direction of every argument, so its signature must match the
		/// export exactly. GetVersion is the one method that does more than forward, turning a
		/// filled buffer into a string.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanGetInitInfo", CallingConvention = CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.I1)]
		internal static extern bool wanGetInitInfo(Int16 nVersion, String szProductKey);

		/// <summary>
		/// The I1 return attribute makes the marshaler read one byte as the bool. The default for
		/// bool is a four-byte Win32 BOOL, which would also take in the upper bytes of the return
		/// register. The Int32 handle is passed as a plain 32-bit value, and the product key goes
		/// as a null-terminated ANSI copy because no CharSet is set.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanGetInitInfoDotNet", CallingConvention = CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.I1)]
		internal static extern bool wanGetInitInfoDotNet(Int16 nVersion, String szProductKey, Int32 handle);

		/// <summary>
		/// With no CharSet set, the char array is marshaled as ANSI: the engine writes one byte per
		/// character into a native copy, and [In, Out] converts those bytes back into the managed
		/// chars after the call. lenBuffer is passed by value, so the engine cannot report a larger
		/// required size back through it.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanGetVersion", CallingConvention = CallingConvention.StdCall)]
		internal static extern void wanGetVersion([In, Out, MarshalAs(UnmanagedType.LPArray)]
			char[] pBuffer, UInt32 lenBuffer);

		/// <summary>
		/// Takes no arguments and yields an Int32 that the wrapper returns as is. Unlike most
		/// exports here, no separate result code comes with the value.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanGetInternalBuild", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int32 wanGetInternalBuild();

		/// <summary>
		/// Uses the same one-byte bool return as the init-info calls. szInitString is converted to
		/// ANSI, so characters outside the current code page may not survive the conversion.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanDotNetInit", CallingConvention = CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.I1)]
		internal static extern bool wanDotNetInit(String szInitString);

		/// <summary>
		/// Returns void, so the wrapper DotNetExit has nothing to pass back. Nothing in this class
		/// ties it to wanDotNetInit or enforces an order between the two.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanDotNetExit", CallingConvention = CallingConvention.StdCall)]
		internal static extern void wanDotNetExit();

		/// <summary>
		/// Returns an Int32 code, wider than the Int16 results most exports give, and GetLastError
		/// keeps it as int.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanGetLastError", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int32 wanGetLastError();

		/// <summary>
		/// hDC is typed Int32 rather than IntPtr, so callers pass the device context already as a
		/// 32-bit integer. nIndex is a plain Int32 forwarded untouched.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanDrawDesignTimeCtrlBackground", CallingConvention = CallingConvention.StdCall)]
		internal static extern void wanDrawDesignTimeCtrlBackground(Int32 nIndex, Int32 hDC, Int32 nWidthInPixels, Int32 nHeightInPixels);
		#endregion

		#region main

		/// <summary>
		/// A ref Int32 is blittable, so the marshaler hands the engine the address of the caller's
		/// variable, and the created analyzer's id is written there. That id is the first argument
		/// of most later analyzer calls, while the Int16 return is the result code.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerCreate", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerCreate(Int32 hWndControl, Int32 dwX, Int32 dwY, Int32 dwWidth, Int32 dwHeight, ref Int32 nAnalyzerUniqueId);

		/// <summary>
		/// Same as the plain create plus colorBackGround, an Int32 color placed before the ref id.
		/// Argument order must be kept when editing this declaration, because neighbouring Int32
		/// values can be swapped without a compile error.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerCreateDotNet", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerCreateDotNet(Int32 hWndControl, Int32 dwX, Int32 dwY, Int32 dwWidth, Int32 dwHeight, Int32 colorBackGround, ref Int32 nAnalyzerUniqueId);

		/// <summary>
		/// nDurationMs keeps whatever value the caller set unless the engine writes to it, so it
		/// should be read only after checking the Int16 result.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerGetSoundDurationMs", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerGetSoundDurationMs(Int32 nAnalyzerUniqueId, ref Int32 nDurationMs);

		/// <summary>
		/// The [In, Out] I4 attributes restate the default for ref Int32: a pointer to a four-byte
		/// integer, copied in both directions.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerGetDisplayRange", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerGetDisplayRange(Int32 nAnalyzerUniqueId, [In, Out, MarshalAs(UnmanagedType.I4)]
			ref Int32 nBeginPosInMs, [In, Out, MarshalAs(UnmanagedType.I4)]
			ref Int32 nEndPosInMs);

		/// <summary>
		/// bSelectionAvailable is marshaled as a VARIANT_BOOL, two bytes with -1 for true and 0 for
		/// false. The bool in wanWaveformAnalyzerSetSelection uses the default four-byte BOOL, so
		/// the getter and setter use different native widths for the same flag.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerGetSelection", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerGetSelection(Int32 nAnalyzerUniqueId, [In, Out, MarshalAs(UnmanagedType.VariantBool)]
			ref bool bSelectionAvailable, [In, Out, MarshalAs(UnmanagedType.I4)]
			ref Int32 nStartSelectionInMs, [In, Out, MarshalAs(UnmanagedType.I4)]
			ref Int32 nEndSelectionInMs);

		/// <summary>
		/// Both outputs are written in one call, so the caller gets the millisecond and pixel
		/// widths as a pair without a second round trip.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerGetDisplayWidth", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerGetDisplayWidth(Int32 nAnalyzerUniqueId, [In, Out, MarshalAs(UnmanagedType.I4)]
			ref Int32 nWidthInMs, [In, Out, MarshalAs(UnmanagedType.I4)]
			ref Int32 nWidthInPixels);

		/// <summary>
		/// MouseActionDesc has no ref. LPStruct marshals a formatted class as a pointer to its
		/// C-style layout, and [In, Out] copies the fields back after the call, which is the route
		/// by which engine-filled values reach the caller.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerMouseActionGet2", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerMouseActionGet2(Int32 nAnalyzerUniqueId, Int32 dwUniqueId, [In, Out, MarshalAs(UnmanagedType.LPStruct)] MOUSE_ACTION_DESC_2 MouseActionDesc);

		/// <summary>
		/// Same marshaling as the version-2 call but with the MOUSE_ACTION_DESC_3 layout, so the
		/// descriptor passed must be of that type. dwUniqueId is an Int32 forwarded as given.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerMouseActionGet3", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerMouseActionGet3(Int32 nAnalyzerUniqueId, Int32 dwUniqueId, [In, Out, MarshalAs(UnmanagedType.LPStruct)] MOUSE_ACTION_DESC_3 MouseActionDesc);

		/// <summary>
		/// Vertical lines are addressed by an Int16 id within the analyzer. nPosition receives the
		/// value through a pointer to the caller's Int32.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerVerticalLineGetPosition", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerVerticalLineGetPosition(Int32 nAnalyzerUniqueId, Int16 nUniqueId, ref Int32 nPosition);

		/// <summary>
		/// Position and size go together in one call. The wrapper caches none of them, so there is
		/// no managed copy to keep in sync.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerMove", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerMove(Int32 nAnalyzerUniqueId, Int32 dwX, Int32 dwY, Int32 dwWidth, Int32 dwHeight);

		/// <summary>
		/// A bool without MarshalAs goes as a four-byte Win32 BOOL, true as 1 and false as 0. The
		/// same holds for every bool parameter in these imports that carries no MarshalAs
		/// attribute.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerShow", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerShow(Int32 nAnalyzerUniqueId, bool bShow);

		/// <summary>
		/// Only the id is passed. This class keeps no list of live analyzers, so nothing on the
		/// managed side stops a destroyed id from being used again.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerDestroy", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerDestroy(Int32 nAnalyzerUniqueId);

		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerRefresh", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerRefresh(Int32 nAnalyzerUniqueId);
		
		/// <summary>
		/// strPathname is converted to ANSI because this import sets no CharSet, unlike the Unicode
		/// imports further down. A path with characters outside the code page can therefore reach
		/// the engine altered.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanAnalyzeSoundFromFile", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanAnalyzeSoundFromFile(Int32 nAnalyzerUniqueId, String strPathname);

		/// <summary>
		/// The file's format travels with the path, in this order: nEncodeMode as Int16, byte order
		/// as a four-byte BOOL, then frequency and channel count as Int32.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanAnalyzeSoundFromFileRaw", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanAnalyzeSoundFromFileRaw(Int32 nAnalyzerUniqueId, String strPathname, Int16 nEncodeMode, bool bIsBigEndian, Int32 nFrequency, Int32 nChannels);

		/// <summary>
		/// Returns Int32, not the Int16 of the other analysis calls, so CancelAnalyseSoundWaveform
		/// returns int as well.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanCancelAnalyseSoundWaveform", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int32 wanCancelAnalyseSoundWaveform(Int32 nAnalyzerUniqueId);

		/// <summary>
		/// nStartPosition and nEndPosition reach the engine in the order given, with no check here
		/// that start comes before end.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanAnalyzeSoundFromFileRangeSet", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanAnalyzeSoundFromFileRangeSet(Int32 nAnalyzerUniqueId, Int32 nStartPosition, Int32 nEndPosition);

		#endregion main

		#region draw

		/// <summary>
		/// Eleven arguments in a fixed order. hDC comes first after the id, then the target
		/// rectangle nPosLeft, nPosTop, nWidth, nHeight, then the Int16 waveform type, two
		/// four-byte BOOLs, and the millisecond range last. Swapping any two of the same-typed
		/// Int32 values would compile and still pass wrong data.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanDrawWaveformOnHDC", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanDrawWaveformOnHDC(Int32 nAnalyzerUniqueId, Int32 hDC, Int32 nPosLeft, Int32 nPosTop, Int32 nWidth, Int32 nHeight, Int16 nWaveformType, bool bUseHalfColorsForPeaks, bool bShowVerticalLines, Int32 nStartPosInMs, Int32 nEndPosInMs);

		#endregion draw

		#region wave

		/// <summary>
		/// The bitmap target is named by an ANSI path. The sound range nStartPos to nEndPos and the
		/// pixel size nBitmapWidth by nBitmapHeight are separate Int32 pairs.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanCreateSoundWaveformOnSizedBitmap", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanCreateSoundWaveformOnSizedBitmap(Int32 nAnalyzerUniqueId, Int32 nStartPos, Int32 nEndPos, Int32 nBitmapWidth, Int32 nBitmapHeight, Int16 nWaveformType,
		String strFileName);

		/// <summary>
		/// Same leading arguments as the first bitmap export, with nFormat and nFormatParameter
		/// appended after the file name.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanCreateSoundWaveformOnSizedBitmap2", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanCreateSoundWaveformOnSizedBitmap2(Int32 nAnalyzerUniqueId, Int32 nStartPos, Int32 nEndPos, Int32 nBitmapWidth, Int32 nBitmapHeight, Int16 nWaveformType,
		String strFileName, Int16 nFormat, Int32 nFormatParameter);

		/// <summary>
		/// The count is written into the caller's Int32. It is the count call paired by name with
		/// wanGetSoundWaveformPeaks.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanGetSoundWaveformPeaksNum", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanGetSoundWaveformPeaksNum(Int32 nAnalyzerUniqueId, ref Int32 nPeaksNum);

		/// <summary>
		/// pPeaksMinDest and pPeaksMaxDest are single ref Int16 values. Int16 is blittable, so the
		/// marshaler pins the caller's storage and passes its address, and passing the first
		/// element of an array hands the engine the start of that array. No length travels with
		/// them, so the storage must hold as many values as the engine writes.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanGetSoundWaveformPeaks", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanGetSoundWaveformPeaks(Int32 nAnalyzerUniqueId, ref Int16 pPeaksMinDest, ref Int16 pPeaksMaxDest, Int16 nWaveformType);

		/// <summary>
		/// Range form of the peak count: nStartPos and nEndPos come first, then the ref Int32 that
		/// receives the count.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanGetSoundWaveformPeaksNumForRange", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanGetSoundWaveformPeaksNumForRange(Int32 nAnalyzerUniqueId, Int32 nStartPos, Int32 nEndPos, ref Int32 nPeaksNum);

		/// <summary>
		/// Same pinned-reference rule as wanGetSoundWaveformPeaks, with the range placed before the
		/// two destinations and the waveform type last.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanGetSoundWaveformPeaksForRange", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanGetSoundWaveformPeaksForRange(Int32 nAnalyzerUniqueId, Int32 nStartPos, Int32 nEndPos, ref Int16 pPeaksMinDest, ref Int16 pPeaksMaxDest, Int16 nWaveformType);
		
		/// <summary>
		/// The two levels come back as four-byte floats written through pointers. nWaveformType is
		/// last, after the outputs.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanGetSoundWaveformMinMaxPeakLevelsForRange", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanGetSoundWaveformMinMaxPeakLevelsForRange(Int32 nAnalyzerUniqueId, Int32 nStartPos, Int32 nEndPos, ref float pPeakMinPerc, ref float pPeakMaxPerc, Int16 nWaveformType);

		/// <summary>
		/// fPeakDuration is a four-byte float, so a caller holding a double must read into a float
		/// variable first, because a ref argument needs the exact type.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanGetSoundWaveformPeakDurationMs", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanGetSoundWaveformPeakDurationMs(Int32 nAnalyzerUniqueId, ref float fPeakDuration);

		/// <summary>
		/// Left and right maxima are written into two Int32 variables in one call.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanGetSoundWaveformMaxPeaks", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanGetSoundWaveformMaxPeaks(Int32 nAnalyzerUniqueId, ref Int32 pPeakLeft, ref Int32 pPeakRight);

		/// <summary>
		/// Returns an Int32 directly instead of a result code with an out value, and
		/// GetSoundWaveformBitmap hands that Int32 back unchanged.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanGetSoundWaveformBitmap", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int32 wanGetSoundWaveformBitmap(Int32 nAnalyzerUniqueId);

		/// <summary>
		/// Save and load both take an ANSI path, and the analyzer id names whose peaks are written
		/// or read.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanSoundWaveformPeaksSave", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanSoundWaveformPeaksSave(Int32 nAnalyzerUniqueId, String strPathname);

		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanSoundWaveformPeaksLoad", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanSoundWaveformPeaksLoad(Int32 nAnalyzerUniqueId, String strPathname);


		/// <summary>
		/// Writes four outputs in one call, in the order Int32, R4 four-byte float, Int32, Int32.
		/// The attributes restate the defaults for these ref types.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerInfoGet", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerInfoGet(Int32 nAnalyzerUniqueId, [In, Out, MarshalAs(UnmanagedType.I4)]
			ref Int32 nTotalPeaksDetected,
			[In, Out, MarshalAs(UnmanagedType.R4)]
			ref float fPeakDurationInMs, 
			[In, Out, MarshalAs(UnmanagedType.I4)]
			ref Int32 nMaxPeakLeft, [In, Out, MarshalAs(UnmanagedType.I4)]
			ref Int32 nMaxPeakRight);

		/// <summary>
		/// Takes only the id and returns a code. Nothing in this class tracks whether memory for
		/// that id has already been freed.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerFreeMemory", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerFreeMemory(Int32 nAnalyzerUniqueId);

		#endregion wave

		#region display

		/// <summary>
		/// The range is two Int32 millisecond values passed by value. This is the write side of
		/// wanWaveformAnalyzerGetDisplayRange, which reads them back through pointers.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerSetDisplayRange", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerSetDisplayRange(Int32 nAnalyzerUniqueId, Int32 nBeginPosInMs, Int32 nEndPosInMs);

		/// <summary>
		/// The flag goes as a four-byte BOOL here, not as the VARIANT_BOOL that
		/// wanWaveformAnalyzerGetSelection reads back.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerSetSelection", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerSetSelection(Int32 nAnalyzerUniqueId, bool bSelectionAvailable, Int32 nStartSelectionInMs, Int32 nEndSelectionInMs);

		#endregion display

		#region move

		/// <summary>
		/// nPixels is a signed Int32 forwarded as given. No conversion to milliseconds happens on
		/// the managed side.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerScroll", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerScroll(Int32 nAnalyzerUniqueId, Int32 nPixels);

		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerZoomToSelection", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerZoomToSelection(Int32 nAnalyzerUniqueId, bool bRemoveSelectionAfterZoom);

		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerZoomToFullSound", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerZoomToFullSound(Int32 nAnalyzerUniqueId);

		/// <summary>
		/// nZoomDirection is an Int16 whose meaning is set by the engine. The wrapper passes it on
		/// without a range check.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerZoom", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerZoom(Int32 nAnalyzerUniqueId, Int16 nZoomDirection);

		/// <summary>
		/// The cursor handles are IntPtr, pointer-sized in a 64-bit process, unlike the Int32
		/// bitmap and device-context handles elsewhere in this class.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerSetCursors", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerSetCursors(Int32 nAnalyzerUniqueId, Int16 nCursorMode, IntPtr hCursorResize, IntPtr hCursorPan);

		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerEnableSelection", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerEnableSelection(Int32 nAnalyzerUniqueId, bool bEnable);

		#endregion move

		#region visual

		/// <summary>
		/// Takes the path as ANSI plus an Int16 mode. The FromHandle variant below takes a bitmap
		/// handle as Int32 instead of a path.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerSetBackPictureFromFile", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerSetBackPictureFromFile(Int32 nAnalyzerUniqueId,
			String szPathname, Int16 nMode);

		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerSetBackPictureFromHandle", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerSetBackPictureFromHandle(Int32 nAnalyzerUniqueId, Int32 hBitmap, Int16 nMode);

		/// <summary>
		/// nZoomPercentage is Int16, so values above 32767 cannot be expressed at the call site.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerSetVerticalZoomFactor", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerSetVerticalZoomFactor(Int32 nAnalyzerUniqueId, Int16 nZoomPercentage);

		/// <summary>
		/// Returns Int32 rather than Int16 and fills four Int32 outputs. nIdRectangle and
		/// nIdSecondary are Int16 values that pick the rectangle.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerGetRectangle", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int32 wanWaveformAnalyzerGetRectangle(Int32 nAnalyzerUniqueId, Int16 nIdRectangle, Int16 nIdSecondary, [In, Out, MarshalAs(UnmanagedType.I4)]
			ref Int32 nLeft, [In, Out, MarshalAs(UnmanagedType.I4)]
			ref Int32 nTop, [In, Out, MarshalAs(UnmanagedType.I4)]
			ref Int32 nWidth, [In, Out, MarshalAs(UnmanagedType.I4)]
			ref Int32 nHeight);
		#endregion visual

		#region vlinem

		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerEnableVertLineMouseMove", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerEnableVertLineMouseMove(Int32 nAnalyzerUniqueId, bool bEnable);

		/// <summary>
		/// Widths are Int16 pixel counts, and the position line and the playback line are set
		/// through separate exports.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerSetPositionLineWidth", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerSetPositionLineWidth(Int32 nAnalyzerUniqueId, Int16 nWidthInPixels);

		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerSetPlaybackLineWidth", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerSetPlaybackLineWidth(Int32 nAnalyzerUniqueId, Int16 nWidthInPixels);
		#endregion vlinem

		#region items

		/// <summary>
		/// This Add passes strFriendlyName as ANSI, while
		/// wanWaveformAnalyzerGraphicItemVerticalLineAddEx sends names as Unicode. The Int16 result
		/// is what the wrapper returns.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerGraphicItemVerticalLineAdd", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerGraphicItemVerticalLineAdd(Int32 nAnalyzerUniqueId,
			String strFriendlyName, Int32 nPosInMs, Int32 color, Int16 nMode, Int16 nWidth, Int16 nTransparentFactor);

		/// <summary>
		/// Changes an existing line by its Int16 id. color is an Int32, and the mode, width and
		/// transparency are Int16.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerGraphicItemVerticalLineSetParams", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerGraphicItemVerticalLineSetParams(Int32 nAnalyzerUniqueId, Int16 nUniqueId, Int32 color, Int16 nMode, Int16 nWidth, Int16 nTransparentFactor);

		/// <summary>
		/// After the name and the begin-end pair, the remaining arguments run in the same order as
		/// in the SetParams export below. Keeping both lists aligned matters, because same-typed
		/// Int16 values can be swapped without a compile error.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerGraphicItemHorizontalLineAdd", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerGraphicItemHorizontalLineAdd(Int32 nAnalyzerUniqueId,
			String strFriendlyName, Int32 nBeginPosition, Int32 nEndPosition, Int32 color, Int16 nMode, Int16 nChannel, Int16 nHeight, Int16 nVertPosInPerc, Int16 nTransparentFactor);

		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerGraphicItemHorizontalLineSetParams", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerGraphicItemHorizontalLineSetParams(Int32 nAnalyzerUniqueId, Int16 nUniqueId, Int32 color, Int16 nMode, Int16 nChannel, Int16 nHeight, Int16 nVertPosInPerc, Int16 nTransparentFactor);

		/// <summary>
		/// Wave ranges take two Int32 colors, back and wave, after a begin-end position pair.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerGraphicItemWaveRangeAdd", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerGraphicItemWaveRangeAdd(Int32 nAnalyzerUniqueId,
			String strFriendlyName, Int32 nBeginPosition, Int32 nEndPosition, Int32 colorBack, Int32 colorWave, Int16 nTransparentFactor);

		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerGraphicItemWaveRangeSetParams", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerGraphicItemWaveRangeSetParams(Int32 nAnalyzerUniqueId, Int16 nUniqueId, Int32 colorBack, Int32 colorWave, Int16 nTransparentFactor);

		/// <summary>
		/// Removes one item by its Int16 id, whereas wanWaveformAnalyzerGraphicItemsTypeRemove
		/// removes by type.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerGraphicItemRemove", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerGraphicItemRemove(Int32 nAnalyzerUniqueId, Int16 nUniqueId);

		/// <summary>
		/// CharSet.Unicode makes the char array blittable, so it is pinned and the engine writes
		/// UTF-16 straight into the caller's array. lenBuffer is passed by reference, so the engine
		/// may write a new value into the caller's variable.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerGraphicItemGetName", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
		internal static extern Int16 wanWaveformAnalyzerGraphicItemGetName(Int32 nAnalyzerUniqueId, Int16 nUniqueId, [In, Out, MarshalAs(UnmanagedType.LPArray)]
			char[] pBuffer, ref Int32 lenBuffer);

		/// <summary>
		/// strFriendlyName goes as a UTF-16 string here, unlike the ANSI name in
		/// wanWaveformAnalyzerGraphicItemVerticalLineAdd.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerGraphicItemSetName", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
		internal static extern Int16 wanWaveformAnalyzerGraphicItemSetName(Int32 nAnalyzerUniqueId, Int16 nUniqueId,
			String strFriendlyName);

		/// <summary>
		/// Same pinned buffer and by-reference length pattern as
		/// wanWaveformAnalyzerGraphicItemGetName.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerGraphicItemGetDescription", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
		internal static extern Int16 wanWaveformAnalyzerGraphicItemGetDescription(Int32 nAnalyzerUniqueId, Int16 nUniqueId, [In, Out, MarshalAs(UnmanagedType.LPArray)]
			char[] pBuffer, ref Int32 lenBuffer);

		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerGraphicItemSetDescription", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
		internal static extern Int16 wanWaveformAnalyzerGraphicItemSetDescription(Int32 nAnalyzerUniqueId, Int16 nUniqueId,
			String strDescription);

		/// <summary>
		/// Begin and end come back through two Int32 pointers, while the matching setter passes
		/// them by value.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerGraphicItemPositionGet", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerGraphicItemPositionGet(Int32 nAnalyzerUniqueId, Int16 nUniqueId, ref Int32 nBeginPosition, ref Int32 nEndPosition);

		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerGraphicItemPositionSet", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerGraphicItemPositionSet(Int32 nAnalyzerUniqueId, Int16 nUniqueId, Int32 nBeginPosition, Int32 nEndPosition);

		/// <summary>
		/// The vertical position is a single Int32, separate from the begin-end pair of the calls
		/// above.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerGraphicItemVertPositionGet", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerGraphicItemVertPositionGet(Int32 nAnalyzerUniqueId, Int16 nUniqueId, ref Int32 nPosition);

		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerGraphicItemVertPositionSet", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerGraphicItemVertPositionSet(Int32 nAnalyzerUniqueId, Int16 nUniqueId, Int32 nPosition);

		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerGraphicItemShow", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerGraphicItemShow(Int32 nAnalyzerUniqueId, Int16 nUniqueId, bool bShow);

		/// <summary>
		/// nType receives an Int16 of the same type as the type argument taken by the count and
		/// unique-id calls below.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerGraphicItemGetType", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerGraphicItemGetType(Int32 nAnalyzerUniqueId, Int16 nUniqueId, ref Int16 nType);

		#endregion items

		#region items2

		/// <summary>
		/// Graphic items are loaded and saved through ANSI paths here. A buffer-based load is
		/// declared further down.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerGraphicItemsLoad" , CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerGraphicItemsLoad(Int32 nAnalyzerUniqueId,
			String szPathname);

		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerGraphicItemsSave" , CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerGraphicItemsSave(Int32 nAnalyzerUniqueId,
			String szPathname);

		/// <summary>
		/// The mask is an Int32 forwarded as is. wanWaveformScrollerGraphicItemsMaskSet sets a mask
		/// on a scroller handle instead of an analyzer id.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerGraphicItemsMaskSet", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerGraphicItemsMaskSet(Int32 nAnalyzerUniqueId, Int32 nGraphicItemsMask);

		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerEnableGraphicItemsMouseMove", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerEnableGraphicItemsMouseMove(Int32 nAnalyzerUniqueId, Int32 nGraphicItemsMask, bool bEnable);

		/// <summary>
		/// Count and type go as Int16, so counts and the indexes passed to
		/// wanWaveformAnalyzerGraphicItemUniqueIdGet cannot exceed 32767 at this boundary.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerGraphicItemsCountGet", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerGraphicItemsCountGet(Int32 nAnalyzerUniqueId, Int16 nType, ref Int16 nCount);

		/// <summary>
		/// Turns a type and an index into an Int16 item id, written into the caller's variable.
		/// That id is what the per-item calls take as nUniqueId.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerGraphicItemUniqueIdGet", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerGraphicItemUniqueIdGet(Int32 nAnalyzerUniqueId, Int16 nType, Int16 nIndex, ref Int16 nUniqueId);

		/// <summary>
		/// Show and remove by type act on a type value instead of a single item id.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerGraphicItemsTypeShow", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerGraphicItemsTypeShow(Int32 nAnalyzerUniqueId, Int16 nType, bool bShow);

		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerGraphicItemsTypeRemove", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerGraphicItemsTypeRemove(Int32 nAnalyzerUniqueId, Int16 nType);

		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformScrollerGraphicItemsMaskSet", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformScrollerGraphicItemsMaskSet(IntPtr hWndScroller, Int32 nMask);

		#endregion items2
		#region settings

		/// <summary>
		/// The settings structure is passed by reference, so the engine reads and writes the
		/// caller's copy. Its field layout is whatever WANALYZER_GENERAL_SETTINGS_DLL declares, and
		/// that layout must match the engine's.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerGetGeneralSettings", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerGetGeneralSettings(Int32 nAnalyzerUniqueId, ref WANALYZER_GENERAL_SETTINGS_DLL config);

		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerSetGeneralSettings", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerSetGeneralSettings(Int32 nAnalyzerUniqueId, ref WANALYZER_GENERAL_SETTINGS_DLL config);

		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerGetScrollbarsSettings", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerGetScrollbarsSettings(Int32 nAnalyzerUniqueId, ref WANALYZER_SCROLLBARS_SETTINGS_DLL config);

		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerSetScrollbarsSettings", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerSetScrollbarsSettings(Int32 nAnalyzerUniqueId, ref WANALYZER_SCROLLBARS_SETTINGS_DLL config);

		/// <summary>
		/// Three outputs: the settings structure, a font description, and a UTF-16 character buffer
		/// whose length travels by reference. CharSet.Unicode makes the buffer blittable, so it is
		/// pinned and filled in place.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerGetRulersSettings", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
		internal static extern Int16 wanWaveformAnalyzerGetRulersSettings(Int32 nAnalyzerUniqueId, ref WANALYZER_RULERS_SETTINGS_DLL config, ref ADJ_LOGFONT_DLL logfont,
			[In, Out, MarshalAs(UnmanagedType.LPArray)]
			char[] pBuffer, ref int lenBuffer);

		/// <summary>
		/// The font goes as an int handle, not as the ADJ_LOGFONT_DLL structure the getter returns,
		/// so reading and writing ruler settings use different font representations.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerSetRulersSettings", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerSetRulersSettings(Int32 nAnalyzerUniqueId, ref WANALYZER_RULERS_SETTINGS_DLL config, int hFont);

		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerGetWaveSettings", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerGetWaveSettings(Int32 nAnalyzerUniqueId, ref WANALYZER_WAVEFORM_SETTINGS_DLL config);

		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerSetWaveSettings", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerSetWaveSettings(Int32 nAnalyzerUniqueId, ref WANALYZER_WAVEFORM_SETTINGS_DLL config);


		#endregion settings
		#region items3

		/// <summary>
		/// The Ex form adds a description and moves the styling into WANALYZER_VERTICAL_LINE_DLL,
		/// passed by reference. Both strings go as UTF-16 because CharSet is Unicode.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerGraphicItemVerticalLineAddEx", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
		internal static extern Int16 wanWaveformAnalyzerGraphicItemVerticalLineAddEx(Int32 nAnalyzerUniqueId,
			String strFriendlyName,
			String strDescription, Int32 nPosInMs, ref WANALYZER_VERTICAL_LINE_DLL pSettings);

		/// <summary>
		/// Set and get share one structure type, so a read, change and write sequence can reuse the
		/// same variable.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerGraphicItemVerticalLineSetParamsEx", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerGraphicItemVerticalLineSetParamsEx(Int32 nAnalyzerUniqueId, Int16 nUniqueId, ref WANALYZER_VERTICAL_LINE_DLL pSettings);

		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerGraphicItemVerticalLineGetParamsEx", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerGraphicItemVerticalLineGetParamsEx(Int32 nAnalyzerUniqueId, Int16 nUniqueId, ref WANALYZER_VERTICAL_LINE_DLL pSettings);

		/// <summary>
		/// Horizontal lines take a begin-end pair before the structure, and their names and
		/// descriptions are UTF-16.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerGraphicItemHorizontalLineAddEx", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
		internal static extern Int16 wanWaveformAnalyzerGraphicItemHorizontalLineAddEx(Int32 nAnalyzerUniqueId,
			String strFriendlyName,
			String strDescription, Int32 nBeginPosition, Int32 nEndPosition, ref WANALYZER_HORIZONTAL_LINE_DLL pSettings);

		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerGraphicItemHorizontalLineSetParamsEx", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerGraphicItemHorizontalLineSetParamsEx(Int32 nAnalyzerUniqueId, Int16 nUniqueId, ref WANALYZER_HORIZONTAL_LINE_DLL pSettings);

		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerGraphicItemHorizontalLineGetParamsEx", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerGraphicItemHorizontalLineGetParamsEx(Int32 nAnalyzerUniqueId, Int16 nUniqueId, ref WANALYZER_HORIZONTAL_LINE_DLL pSettings);

		/// <summary>
		/// Wave range Ex follows the horizontal layout: begin, end, then WANALYZER_WAVE_RANGE_DLL
		/// by reference.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerGraphicItemWaveRangeAddEx", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
		internal static extern Int16 wanWaveformAnalyzerGraphicItemWaveRangeAddEx(Int32 nAnalyzerUniqueId,
			String strFriendlyName,
			String strDescription, Int32 nBeginPosition, Int32 nEndPosition, ref WANALYZER_WAVE_RANGE_DLL pSettings);

		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerGraphicItemWaveRangeSetParamsEx", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerGraphicItemWaveRangeSetParamsEx(Int32 nAnalyzerUniqueId, Int16 nUniqueId, ref WANALYZER_WAVE_RANGE_DLL pSettings);

		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerGraphicItemWaveRangeGetParamsEx", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerGraphicItemWaveRangeGetParamsEx(Int32 nAnalyzerUniqueId, Int16 nUniqueId, ref WANALYZER_WAVE_RANGE_DLL pSettings);

		/// <summary>
		/// The picture path is UTF-16 here, unlike the ANSI paths of the background-picture calls.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerGraphicItemBuddyPictureSet", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
		internal static extern Int16 wanWaveformAnalyzerGraphicItemBuddyPictureSet(Int32 nAnalyzerUniqueId, Int16 nGraphicItemUniqueID,
			String szPathname, ref WANALYZER_BUDDY_PICTURE_DLL pSettings);

		/// <summary>
		/// A byte array is blittable, so pBuffer is pinned and passed as a pointer. lenBuffer is
		/// separate and must not exceed pBuffer.Length, since only the pinned array exists behind
		/// that pointer.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerGraphicItemBuddyPictureSetFromMemory", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerGraphicItemBuddyPictureSetFromMemory(Int32 nAnalyzerUniqueId, Int16 nGraphicItemUniqueID,
			[In, Out, MarshalAs(UnmanagedType.LPArray)]
			byte[] pBuffer, int lenBuffer, ref WANALYZER_BUDDY_PICTURE_DLL pSettings);

		/// <summary>
		/// The picture can also come from an Int32 bitmap handle, with the same settings structure
		/// passed by reference.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerGraphicItemBuddyPictureSetFromHandle", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerGraphicItemBuddyPictureSetFromHandle(Int32 nAnalyzerUniqueId, Int16 nGraphicItemUniqueID, Int32 hBitmap, ref WANALYZER_BUDDY_PICTURE_DLL pSettings);

		/// <summary>
		/// hBitmap receives an Int32 handle through a pointer to the caller's variable.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerGraphicItemBuddyPictureGet", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerGraphicItemBuddyPictureGet(Int32 nAnalyzerUniqueId, Int16 nGraphicItemUniqueID, ref Int32 hBitmap);

		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerGraphicItemBuddyPictureSetParams", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
		internal static extern Int16 wanWaveformAnalyzerGraphicItemBuddyPictureSetParams(Int32 nAnalyzerUniqueId, Int16 nGraphicItemUniqueID, ref WANALYZER_BUDDY_PICTURE_DLL pSettings);

		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerGraphicItemBuddyPictureGetParams", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
		internal static extern Int16 wanWaveformAnalyzerGraphicItemBuddyPictureGetParams(Int32 nAnalyzerUniqueId, Int16 nGraphicItemUniqueID, ref WANALYZER_BUDDY_PICTURE_DLL pSettings);

		/// <summary>
		/// Text and face name are separate UTF-16 strings. The font is a structure passed by
		/// reference, not the int handle used by the ruler setter.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerGraphicItemBuddyTextSet", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
		internal static extern Int16 wanWaveformAnalyzerGraphicItemBuddyTextSet(Int32 nAnalyzerUniqueId, Int16 nGraphicItemUniqueID,
		String strText, ref WANALYZER_BUDDY_TEXT_DLL pSettings, ref ADJ_LOGFONT_DLL pLogfont,
			String strFacename);

		/// <summary>
		/// Two pinned UTF-16 buffers, each with its own length by reference, so text and face name
		/// sizes come back separately. The font structure sits between them in the argument list.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerGraphicItemBuddyTextGet", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
		internal static extern Int16 wanWaveformAnalyzerGraphicItemBuddyTextGet(Int32 nAnalyzerUniqueId, Int16 nGraphicItemUniqueID, [In, Out, MarshalAs(UnmanagedType.LPArray)]
			char[] pBufferText, ref int lenBufferText, ref ADJ_LOGFONT_DLL pLogfont, [In, Out, MarshalAs(UnmanagedType.LPArray)]
			char[] pBufferFacename, ref int lenBufferFacename);

		/// <summary>
		/// The Params calls write or read only the text settings structure, without text, font or
		/// face name.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerGraphicItemBuddyTextSetParams", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerGraphicItemBuddyTextSetParams(Int32 nAnalyzerUniqueId, Int16 nGraphicItemUniqueID, ref WANALYZER_BUDDY_TEXT_DLL pSettings);

		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerGraphicItemBuddyTextGetParams", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerGraphicItemBuddyTextGetParams(Int32 nAnalyzerUniqueId, Int16 nGraphicItemUniqueID, ref WANALYZER_BUDDY_TEXT_DLL pSettings);

		#endregion items3
		#region io

		/// <summary>
		/// Settings are loaded and saved through ANSI paths here. The buffer and string loaders
		/// declared below load settings from memory instead.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerLoadSettings", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerLoadSettings(Int32 nAnalyzerUniqueId,
			String szPathname);

		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerSaveSettings", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerSaveSettings(Int32 nAnalyzerUniqueId,
		String szPathname);

		/// <summary>
		/// pBuffer is pinned and lenBuffer gives the byte count the engine is told about. Because
		/// the array itself is passed, any writes the engine makes to it are visible to the caller.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerGraphicItemsLoadFromBuffer", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerGraphicItemsLoadFromBuffer(Int32 nAnalyzerUniqueId,
					[In, Out, MarshalAs(UnmanagedType.LPArray)]
			byte[] pBuffer, int lenBuffer);

		/// <summary>
		/// The id is declared with int instead of Int32. Both are System.Int32, so the native
		/// signature is the same.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerLoadSettingsFromBuffer", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerLoadSettingsFromBuffer(int nAnalyzerUniqueId,
					[In, Out, MarshalAs(UnmanagedType.LPArray)]
			byte[] pBuffer, int lenBuffer);

		#endregion io
		#region scroller

		/// <summary>
		/// Creates a scroller tied to an analyzer id inside a parent given as IntPtr. The result is
		/// an Int32, while the later scroller calls take an IntPtr as their first argument.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformScrollerCreate", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int32 wanWaveformScrollerCreate(Int32 nAnalyzerUniqueId, IntPtr hWndParent, Int32 dwX, Int32 dwY, Int32 dwWidth, Int32 dwHeight);

		/// <summary>
		/// Adds colorParentBackground as a trailing Int32 and is otherwise identical to
		/// wanWaveformScrollerCreate.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformScrollerCreateDotNet", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int32 wanWaveformScrollerCreateDotNet(Int32 nAnalyzerUniqueId, IntPtr hWndParent, Int32 dwX, Int32 dwY, Int32 dwWidth, Int32 dwHeight, Int32 colorParentBackground);

		/// <summary>
		/// The scroller background calls mirror the analyzer ones but take the IntPtr scroller
		/// handle first.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformScrollerSetBackPictureFromFile", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformScrollerSetBackPictureFromFile(IntPtr hWndScroller,
			String szPathname, Int16 nMode);

		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformScrollerSetBackPictureFromHandle", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformScrollerSetBackPictureFromHandle(IntPtr hWndScroller, Int32 hBitmap, Int16 nMode);

		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformScrollerMove", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformScrollerMove(IntPtr hWndScroller, Int32 dwX, Int32 dwY, Int32 dwWidth, Int32 dwHeight);

		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformScrollerShow", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformScrollerShow(IntPtr hWndScroller, bool bShow);

		/// <summary>
		/// Destroy takes only the handle, and this class keeps no record of scrollers either.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformScrollerDestroy", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformScrollerDestroy(IntPtr hWndScroller);

		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformScrollerRefresh", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformScrollerRefresh(IntPtr hWndScroller);

		/// <summary>
		/// Display duration is set and read as Int32 milliseconds, and the getter writes through a
		/// pointer.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformScrollerSetDisplayDuration", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformScrollerSetDisplayDuration(IntPtr hWndScroller, Int32 nDisplayDurationInMs);

		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformScrollerGetDisplayDuration", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformScrollerGetDisplayDuration(IntPtr hWndScroller, ref Int32 nDisplayDurationInMs);

		/// <summary>
		/// The visible range comes back as a start-end pair in Int32 milliseconds.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformScrollerGetDisplayRange", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformScrollerGetDisplayRange(IntPtr hWndScroller, ref Int32 nStartPosInMs, ref Int32 nEndPosInMs);

		/// <summary>
		/// Takes one cursor handle here, against two in the analyzer's
		/// wanWaveformAnalyzerSetCursors.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformScrollerSetCursor", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformScrollerSetCursor(IntPtr hWndScroller, IntPtr hCursor);

		/// <summary>
		/// Here the caller chooses the Int16 line id, and the remove, position and show calls on
		/// the same scroller take it back. Analyzer vertical lines are added through a different
		/// export that takes no id argument.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformScrollerVerticalLineAdd", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformScrollerVerticalLineAdd(IntPtr hWndScroller, Int16 nLineUniqueId, Int32 nPosition, Int32 color, Int16 nMode, Int16 nWidth);

		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformScrollerVerticalLineRemove", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformScrollerVerticalLineRemove(IntPtr hWndScroller, Int16 nLineUniqueId);

		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformScrollerVerticalLineGetPosition", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformScrollerVerticalLineGetPosition(IntPtr hWndScroller, Int16 nUniqueId, ref Int32 nPosition);

		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformScrollerVerticalLineSetPosition", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformScrollerVerticalLineSetPosition(IntPtr hWndScroller, Int16 nUniqueId, Int32 nPosition);

		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformScrollerVerticalLineShow", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformScrollerVerticalLineShow(IntPtr hWndScroller, Int16 nUniqueId, bool bShow);

		/// <summary>
		/// Takes a mouse action id, not a scroller handle, and the engine writes an IntPtr back
		/// through hWndScroller. The descriptor follows the same by-value LPStruct rule as the
		/// analyzer's mouse calls.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformScrollerMouseActionGet", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int32 wanWaveformScrollerMouseActionGet(Int32 nMouseActionUniqueId,
			[In, Out, MarshalAs(UnmanagedType.LPStruct)]
			MOUSE_ACTION_DESC_2 MouseActionDesc, ref IntPtr hWndScroller);

		/// <summary>
		/// Scroller settings use WSCROLLER_SETTINGS_DLL by reference, read and written with the
		/// same type.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformScrollerSettingsGet", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformScrollerSettingsGet(IntPtr hWndScroller, ref WSCROLLER_SETTINGS_DLL config);

		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformScrollerSettingsSet", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformScrollerSettingsSet(IntPtr hWndScroller, ref WSCROLLER_SETTINGS_DLL config);

		#endregion scroller

		#region external_sounds

		/// <summary>
		/// Start takes the source format (encode mode, byte order, frequency and channels) but no
		/// data. PushData takes bytes with no format, so the format given here is the only
		/// description of them that the engine receives.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanExternalSoundAnalysisStart", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanExternalSoundAnalysisStart(Int32 nAnalyzerUniqueId, Int16 nEncodeModeSrc, bool bIsBigEndianSrc, Int32 nFrequencySrc, Int32 nChannelsSrc);

		/// <summary>
		/// The byte array is pinned and passed as a pointer, with lenBuffer as a separate count
		/// that must not exceed pBuffer.Length.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanExternalSoundAnalysisPushData", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanExternalSoundAnalysisPushData(Int32 nAnalyzerUniqueId,
			[In, Out, MarshalAs(UnmanagedType.LPArray)]
			byte[] pBuffer, Int32 lenBuffer);

		/// <summary>
		/// bSuccess goes as a four-byte BOOL, and Stop carries no audio data of its own.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanExternalSoundAnalysisStop", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanExternalSoundAnalysisStop(Int32 nAnalyzerUniqueId, bool bSuccess);

		#endregion external_sounds
		#region utils

		/// <summary>
		/// fTimeInMs is a double, the only eight-byte floating argument in these imports. The char
		/// buffer is ANSI with lenBuffer passed by value, and both separators are ANSI strings.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanGetFormattedTimeFloat", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanGetFormattedTimeFloat(double fTimeInMs, [In, Out, MarshalAs(UnmanagedType.LPArray)]
			char[] pBuffer, int lenBuffer, bool bShowHour, bool bShowMs, String strHourSeparator, String strMsSeparator, Int16 nNumberOfMsDigits);

		/// <summary>
		/// The count comes back through a ref Int32. wanGetRawModeDesc then takes an Int32 index
		/// with an ANSI char buffer.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanGetRawModesCount", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanGetRawModesCount(ref Int32 nRawModesCount);

		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanGetRawModeDesc", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanGetRawModeDesc(Int32 nRawModeIndex, [In, Out, MarshalAs(UnmanagedType.LPArray)]
			char[] pBuffer, Int32 lenBuffer);
		#endregion utils

		#region misc
		/// <summary>
		/// Playback position is set and read as Int32 milliseconds on the analyzer id.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerCurrentPlaybackPosSet", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerCurrentPlaybackPosSet(Int32 nAnalyzerUniqueId, Int32 nPositionInMs);

		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerCurrentPlaybackPosGet", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerCurrentPlaybackPosGet(Int32 nAnalyzerUniqueId, ref Int32 nPositionInMs);

		/// <summary>
		/// Takes only the id. Whatever it reuses is held by the engine, not by this class.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanAnalyzeAgainLastSession", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanAnalyzeAgainLastSession(Int32 nAnalyzerUniqueId);

		/// <summary>
		/// The source is named by hWndSourceInstance, an Int32, rather than by an analyzer id,
		/// while the target is the analyzer id.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanSoundAnalysisCopy", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanSoundAnalysisCopy(Int32 nAnalyzerUniqueId, Int32 hWndSourceInstance);

		/// <summary>
		/// Fills an ANSI char buffer with the length passed by value, so the engine gets the
		/// capacity but cannot report a larger size through that argument.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerGetSettingsXml", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerGetSettingsXml(Int32 nAnalyzerUniqueId, [In, Out, MarshalAs(UnmanagedType.LPArray)]
			char[] pBuffer, Int32 lenBuffer);

		/// <summary>
		/// Returns void like the design-time background call, and the drawing target is an Int32
		/// device context.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanDrawDesignTime", CallingConvention = CallingConvention.StdCall)]
		internal static extern void wanDrawDesignTime(Int32 nAnalyzerUniqueId, Int32 hDC, Int32 nWidthInPixels, Int32 nHeightInPixels);

		/// <summary>
		/// Settings can also come from a string, which is sent as ANSI.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerLoadSettingsFromString", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerLoadSettingsFromString(Int32 nAnalyzerUniqueId,
			String szSettings);

		/// <summary>
		/// Returns Int32 and fills an ANSI char buffer described by lenBuffer. bFromActiveX goes as
		/// a four-byte BOOL.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanStartEditor", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int32 wanStartEditor(Int32 nAnalyzerUniqueId, [In, Out, MarshalAs(UnmanagedType.LPArray)]
			char[] pBuffer, int lenBuffer, Int32 nWidthInPixels, Int32 nHeightInPixels, bool bFromActiveX);

		/// <summary>
		/// Template load returns Int32 and fills an ANSI buffer, while the save below takes only
		/// the ANSI file name.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanLoadTemplate", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int32 wanLoadTemplate(Int32 nAnalyzerUniqueId, String strFilename, [In, Out, MarshalAs(UnmanagedType.LPArray)]
			char[] pBuffer, int lenBuffer);

		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanSaveTemplate", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int32 wanSaveTemplate(Int32 nAnalyzerUniqueId, String strFilename);

		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerResetSettings", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerResetSettings(Int32 nAnalyzerUniqueId);

		/// <summary>
		/// The delegate is marshaled as a native function pointer. The marshaler keeps the delegate
		/// alive only during this call, so whoever registers it must hold a reference for as long
		/// as the engine may call it.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanSetCustomPaintFunction", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanSetCustomPaintFunction(Int32 nAnalyzerUniqueId, DrawCallbackFunction pFunction);

		/// <summary>
		/// Passes the enable flag as a four-byte BOOL for one analyzer id.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanAutoWaveAnalysisOnLoadEnable", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanAutoWaveAnalysisOnLoadEnable(Int32 nAnalyzerUniqueId, bool bEnable);

		/// <summary>
		/// The offset is a signed Int32 in milliseconds, passed as is.
		/// </summary>
		[DllImport("WavRenvatecEng64.dll", EntryPoint = "wanWaveformAnalyzerTimeRulersOffsetSet", CallingConvention = CallingConvention.StdCall)]
		internal static extern Int16 wanWaveformAnalyzerTimeRulersOffsetSet(Int32 nAnalyzerUniqueId, Int32 nTimeOffsetInMs); 

		#endregion misc
		#region implem

		/// <summary>
		/// short is the C# alias of Int16, so nVersion reaches the export unchanged. The bool
		/// result is the one already narrowed to a single byte by the I1 attribute.
		/// </summary>
		public bool GetInitInfo(short nVersion, String szProductKey)
		{
			return Wavx64.wanGetInitInfo(nVersion, szProductKey);
		}

		public bool GetInitInfoDotNet(short nVersion, String szProductKey, Int32 handle)
		{
			return Wavx64.wanGetInitInfoDotNet(nVersion, szProductKey, handle);
		}

		/// <summary>
		/// Allocates a new 256-char buffer on each call. A new array is zero-filled, so if the
		/// engine writes nothing the split yields an empty string, and text with no terminator in
		/// all 256 chars comes back at full length.
		/// </summary>
		public string GetVersion()
		{
			char[] psBuffer = new char[256];
			// Kept equal to the array length, so the capacity the engine is told matches the
			// storage that exists.
			UInt32 lenBuffer = 256;

			// The export returns void, so there is no code to check and the result rests on the
			// buffer alone. For example, if the engine writes 'a', 'b', '\0', the split on '\0'
			// gives "ab" followed by empty pieces, and "ab" is returned.
			Wavx64.wanGetVersion(psBuffer, lenBuffer);
			// The string is the text before the terminator written by the engine.
			string strVersion = new string(psBuffer).Split('\0')[0];
			return strVersion;
		}

		/// <summary>
		/// Returns the export's Int32 directly, since int and Int32 are the same type.
		/// </summary>
		public int GetInternalBuild()
		{
			return Wavx64.wanGetInternalBuild();
		}

		public bool DotNetInit(String szInitString)
		{
			return Wavx64.wanDotNetInit(szInitString);
		}

		public void DotNetExit()
		{
			Wavx64.wanDotNetExit();
		}

		/// <summary>
		/// Passes back the engine's own last code as int. It is not Marshal.GetLastWin32Error,
		/// since none of these imports sets SetLastError.
		/// </summary>
		public int GetLastError()
		{
			return Wavx64.wanGetLastError();
		}

		public void DrawDesignTimeCtrlBackground(int nIndex, int hDC, int nWidthInPixels, int nHeightInPixels)
		{
			Wavx64.wanDrawDesignTimeCtrlBackground(nIndex, hDC, nWidthInPixels, nHeightInPixels);
		}

		/// <summary>
		/// ref on the wrapper parameter forwards the caller's variable itself, so the id the engine
		/// writes reaches the caller directly.
		/// </summary>
		public short WaveformAnalyzerCreate(Int32 hWndControl, Int32 dwX, Int32 dwY, Int32 dwWidth, Int32 dwHeight, ref Int32 nAnalyzerUniqueId)
		{
			return Wavx64.wanWaveformAnalyzerCreate(hWndControl, dwX, dwY, dwWidth, dwHeight, ref nAnalyzerUniqueId);
		}

		public short WaveformAnalyzerCreateDotNet(Int32 hWndControl, Int32 dwX, Int32 dwY, Int32 dwWidth, Int32 dwHeight, Int32 colorBackGround, ref Int32 nAnalyzerUniqueId)
		{
			return Wavx64.wanWaveformAnalyzerCreateDotNet(hWndControl, dwX, dwY, dwWidth, dwHeight, colorBackGround, ref nAnalyzerUniqueId);
		}

		public short WaveformAnalyzerGetSoundDurationMs(Int32 nAnalyzerUniqueId, ref Int32 nDurationMs)
		{
			return Wavx64.wanWaveformAnalyzerGetSoundDurationMs(nAnalyzerUniqueId, ref nDurationMs);
		}

		public short WaveformAnalyzerGetDisplayRange(Int32 nAnalyzerUniqueId, ref Int32 nBeginPosInMs, ref Int32 nEndPosInMs)
		{
			return Wavx64.wanWaveformAnalyzerGetDisplayRange(nAnalyzerUniqueId, ref nBeginPosInMs, ref nEndPosInMs);
		}

		/// <summary>
		/// Because the extern marks bSelectionAvailable [In, Out], the caller's current value is
		/// sent to the engine as a VARIANT_BOOL as well as read back.
		/// </summary>
		public short WaveformAnalyzerGetSelection(Int32 nAnalyzerUniqueId, ref bool bSelectionAvailable, ref Int32 nStartSelectionInMs, ref Int32 nEndSelectionInMs)
		{
			return Wavx64.wanWaveformAnalyzerGetSelection(nAnalyzerUniqueId, ref bSelectionAvailable, ref nStartSelectionInMs, ref nEndSelectionInMs);
		}

		public short WaveformAnalyzerGetDisplayWidth(Int32 nAnalyzerUniqueId, ref Int32 nWidthInMs, ref Int32 nWidthInPixels)
		{
			return Wavx64.wanWaveformAnalyzerGetDisplayWidth(nAnalyzerUniqueId, ref nWidthInMs, ref nWidthInPixels);
		}

		/// <summary>
		/// The descriptor object is forwarded as the same reference. When its type is a formatted
		/// class, values the marshaler copies back land in the object the caller holds.
		/// </summary>
		public short WaveformAnalyzerMouseActionGet2(Int32 nAnalyzerUniqueId, Int32 dwUniqueId, MOUSE_ACTION_DESC_2 MouseActionDesc)
		{
			return Wavx64.wanWaveformAnalyzerMouseActionGet2(nAnalyzerUniqueId, dwUniqueId, MouseActionDesc);
		}

		public short WaveformAnalyzerMouseActionGet3(Int32 nAnalyzerUniqueId, Int32 dwUniqueId, MOUSE_ACTION_DESC_3 MouseActionDesc)
		{
			return Wavx64.wanWaveformAnalyzerMouseActionGet3(nAnalyzerUniqueId, dwUniqueId, MouseActionDesc);
		}
	
		public short WaveformAnalyzerVerticalLineGetPosition(int nAnalyzerUniqueId, Int16 nUniqueId, ref Int32 nPosition)
		{
			return Wavx64.wanWaveformAnalyzerVerticalLineGetPosition(nAnalyzerUniqueId, nUniqueId, ref nPosition);
		}

		public short WaveformAnalyzerMove(int nAnalyzerUniqueId, int dwX, int dwY, int dwWidth, int dwHeight)
		{
			return Wavx64.wanWaveformAnalyzerMove(nAnalyzerUniqueId, dwX, dwY, dwWidth, dwHeight);
		}

		public short WaveformAnalyzerShow(int nAnalyzerUniqueId, bool bShow)
		{
			return Wavx64.wanWaveformAnalyzerShow(nAnalyzerUniqueId, bShow);
		}

		public short WaveformAnalyzerDestroy(int nAnalyzerUniqueId)
		{
			return Wavx64.wanWaveformAnalyzerDestroy(nAnalyzerUniqueId);
		}

		public short WaveformAnalyzerRefresh(int nAnalyzerUniqueId)
		{
			return Wavx64.wanWaveformAnalyzerRefresh(nAnalyzerUniqueId);
		}

		public short AnalyzeSoundFromFile(Int32 nAnalyzerUniqueId, String strPathname)
		{
			return Wavx64.wanAnalyzeSoundFromFile(nAnalyzerUniqueId, strPathname);
		}

		public short AnalyzeSoundFromFileRaw(Int32 nAnalyzerUniqueId, String strPathname, Int16 nEncodeMode, bool bIsBigEndian, Int32 nFrequency, Int32 nChannels)
		{
			return Wavx64.wanAnalyzeSoundFromFileRaw(nAnalyzerUniqueId, strPathname, nEncodeMode, bIsBigEndian, nFrequency, nChannels);
		}

		/// <summary>
		/// Returns int to match the Int32 export, while the other analysis wrappers return short.
		/// </summary>
		public int CancelAnalyseSoundWaveform(Int32 nAnalyzerUniqueId)
		{
			return Wavx64.wanCancelAnalyseSoundWaveform(nAnalyzerUniqueId);
		}

		public short DrawWaveformOnHDC(Int32 nAnalyzerUniqueId, Int32 hDC, Int32 nPosLeft, Int32 nPosTop, Int32 nWidth, Int32 nHeight, Int16 nWaveformType, bool bUseHalfColorsForPeaks, bool bShowVerticalLines, Int32 nStartPosInMs, Int32 nEndPosInMs)
		{
			return Wavx64.wanDrawWaveformOnHDC(nAnalyzerUniqueId, hDC, nPosLeft, nPosTop, nWidth, nHeight, nWaveformType, bUseHalfColorsForPeaks, bShowVerticalLines, nStartPosInMs, nEndPosInMs);
		}

		public short CreateSoundWaveformOnSizedBitmap(Int32 nAnalyzerUniqueId, Int32 nStartPos, Int32 nEndPos, Int32 nBitmapWidth, Int32 nBitmapHeight, Int16 nWaveformType, String strFileName)
		{
			return Wavx64.wanCreateSoundWaveformOnSizedBitmap(nAnalyzerUniqueId, nStartPos, nEndPos, nBitmapWidth, nBitmapHeight, nWaveformType, strFileName);
		}

		public short CreateSoundWaveformOnSizedBitmap2(Int32 nAnalyzerUniqueId, Int32 nStartPos, Int32 nEndPos, Int32 nBitmapWidth, Int32 nBitmapHeight, Int16 nWaveformType, String strFileName, Int16 nFormat, Int32 nFormatParameter)
		{
			return Wavx64.wanCreateSoundWaveformOnSizedBitmap2(nAnalyzerUniqueId, nStartPos, nEndPos, nBitmapWidth, nBitmapHeight, nWaveformType, strFileName, nFormat, nFormatParameter);
		}

		public short GetSoundWaveformPeaksNum(Int32 nAnalyzerUniqueId, ref Int32 nPeaksNum)
		{
			return Wavx64.wanGetSoundWaveformPeaksNum(nAnalyzerUniqueId, ref nPeaksNum);
		}

		/// <summary>
		/// Forwarding with ref passes the caller's storage through. Given the first element of an
		/// Int16 array, the engine receives a pointer into that array, not a copy of one value.
		/// </summary>
		public short GetSoundWaveformPeaks(Int32 nAnalyzerUniqueId, ref Int16 pPeaksMinDest, ref Int16 pPeaksMaxDest, Int16 nWaveformType)
		{
			return Wavx64.wanGetSoundWaveformPeaks(nAnalyzerUniqueId, ref pPeaksMinDest, ref pPeaksMaxDest, nWaveformType);
		}

		public short GetSoundWaveformPeaksNumForRange(Int32 nAnalyzerUniqueId, Int32 nStartPos, Int32 nEndPos, ref Int32 nPeaksNum)
		{
			return Wavx64.wanGetSoundWaveformPeaksNumForRange(nAnalyzerUniqueId, nStartPos, nEndPos, ref nPeaksNum);
		}

		public short GetSoundWaveformPeaksForRange(Int32 nAnalyzerUniqueId, Int32 nStartPos, Int32 nEndPos, ref Int16 pPeaksMinDest, ref Int16 pPeaksMaxDest, Int16 nWaveformType)
		{
			return Wavx64.wanGetSoundWaveformPeaksForRange(nAnalyzerUniqueId, nStartPos, nEndPos, ref pPeaksMinDest, ref pPeaksMaxDest, nWaveformType);
		}

		public short GetSoundWaveformMinMaxPeakLevelsForRange(Int32 nAnalyzerUniqueId, Int32 nStartPos, Int32 nEndPos, ref float pPeakMinPerc, ref float pPeakMaxPerc, Int16 nWaveformType)
		{
			return Wavx64.wanGetSoundWaveformMinMaxPeakLevelsForRange(nAnalyzerUniqueId, nStartPos, nEndPos, ref pPeakMinPerc, ref pPeakMaxPerc, nWaveformType);
		}

		public short GetSoundWaveformPeakDurationMs(Int32 nAnalyzerUniqueId, ref float fPeakDuration)
		{
			return Wavx64.wanGetSoundWaveformPeakDurationMs(nAnalyzerUniqueId, ref fPeakDuration);
		}

		public short GetSoundWaveformMaxPeaks(Int32 nAnalyzerUniqueId, ref Int32 pPeakLeft, ref Int32 pPeakRight)
		{
			return Wavx64.wanGetSoundWaveformMaxPeaks(nAnalyzerUniqueId, ref  pPeakLeft, ref  pPeakRight);
		}

		public Int32 GetSoundWaveformBitmap(Int32 nAnalyzerUniqueId)
		{
			return Wavx64.wanGetSoundWaveformBitmap(nAnalyzerUniqueId);
		}

		public short SoundWaveformPeaksSave(Int32 nAnalyzerUniqueId, String strPathname)
		{
			return Wavx64.wanSoundWaveformPeaksSave(nAnalyzerUniqueId, strPathname);
		}

		public short SoundWaveformPeaksLoad(Int32 nAnalyzerUniqueId, String strPathname)
		{
			return Wavx64.wanSoundWaveformPeaksLoad(nAnalyzerUniqueId, strPathname);
		}

		/// <summary>
		/// Forwards four ref arguments in the extern's order. The float must be the caller's own
		/// float variable, since ref needs an exact type match.
		/// </summary>
		public short WaveformAnalyzerInfoGet(Int32 nAnalyzerUniqueId, ref Int32 nTotalPeaksDetected, ref float fPeakDurationInMs, ref Int32 nMaxPeakLeft, ref Int32 nMaxPeakRight)
		{
			return Wavx64.wanWaveformAnalyzerInfoGet(nAnalyzerUniqueId, ref nTotalPeaksDetected, ref fPeakDurationInMs, ref nMaxPeakLeft, ref nMaxPeakRight);
		}

		public short WaveformAnalyzerFreeMemory(Int32 nAnalyzerUniqueId)
		{
			return Wavx64.wanWaveformAnalyzerFreeMemory(nAnalyzerUniqueId);
		}

		public short WaveformAnalyzerSetDisplayRange(Int32 nAnalyzerUniqueId, Int32 nBeginPosInMs, Int32 nEndPosInMs)
		{
			return Wavx64.wanWaveformAnalyzerSetDisplayRange(nAnalyzerUniqueId, nBeginPosInMs, nEndPosInMs);
		}

		public short WaveformAnalyzerSetSelection(Int32 nAnalyzerUniqueId, bool bSelectionAvailable, Int32 nStartSelectionInMs, Int32 nEndSelectionInMs)
		{
			return Wavx64.wanWaveformAnalyzerSetSelection(nAnalyzerUniqueId, bSelectionAvailable, nStartSelectionInMs, nEndSelectionInMs);
		}

		public short WaveformAnalyzerScroll(Int32 nAnalyzerUniqueId, Int32 nPixels)
		{
			return Wavx64.wanWaveformAnalyzerScroll(nAnalyzerUniqueId, nPixels);
		}

		public short WaveformAnalyzerZoomToSelection(Int32 nAnalyzerUniqueId, bool bRemoveSelectionAfterZoom)
		{
			return Wavx64.wanWaveformAnalyzerZoomToSelection(nAnalyzerUniqueId, bRemoveSelectionAfterZoom);
		}

		public short WaveformAnalyzerZoomToFullSound(Int32 nAnalyzerUniqueId)
		{
			return Wavx64.wanWaveformAnalyzerZoomToFullSound(nAnalyzerUniqueId);
		}

		public short WaveformAnalyzerZoom(Int32 nAnalyzerUniqueId, Int16 nZoomDirection)
		{
			return Wavx64.wanWaveformAnalyzerZoom(nAnalyzerUniqueId, nZoomDirection);
		}

		public short WaveformAnalyzerSetCursors(Int32 nAnalyzerUniqueId, Int16 nCursorMode, IntPtr hCursorResize, IntPtr hCursorPan)
		{
			return Wavx64.wanWaveformAnalyzerSetCursors(nAnalyzerUniqueId, nCursorMode, hCursorResize, hCursorPan);
		}

		public short WaveformAnalyzerEnableSelection(Int32 nAnalyzerUniqueId, bool bEnable)
		{
			return Wavx64.wanWaveformAnalyzerEnableSelection(nAnalyzerUniqueId, bEnable);
		}

		public short WaveformAnalyzerSetBackPictureFromFile(Int32 nAnalyzerUniqueId, String szPathname, Int16 nMode)
		{
			return Wavx64.wanWaveformAnalyzerSetBackPictureFromFile(nAnalyzerUniqueId, szPathname, nMode);
		}

		public short WaveformAnalyzerSetBackPictureFromHandle(Int32 nAnalyzerUniqueId, Int32 hBitmap, Int16 nMode)
		{
			return Wavx64.wanWaveformAnalyzerSetBackPictureFromHandle(nAnalyzerUniqueId, hBitmap, nMode);
		}

		public short WaveformAnalyzerSetVerticalZoomFactor(Int32 nAnalyzerUniqueId, Int16 nZoomPercentage)
		{
			return Wavx64.wanWaveformAnalyzerSetVerticalZoomFactor(nAnalyzerUniqueId, nZoomPercentage);
		}

		/// <summary>
		/// Returns Int32 like its extern, unlike most wrappers in this class.
		/// </summary>
		public Int32 WaveformAnalyzerGetRectangle(Int32 nAnalyzerUniqueId, Int16 nIdRectangle, Int16 nIdSecondary, ref Int32 nLeft, ref Int32 nTop, ref Int32 nWidth, ref Int32 nHeight)
		{
			return Wavx64.wanWaveformAnalyzerGetRectangle(nAnalyzerUniqueId, nIdRectangle, nIdSecondary, ref nLeft, ref nTop, ref nWidth, ref nHeight);
		}

		public short WaveformAnalyzerEnableVertLineMouseMove(Int32 nAnalyzerUniqueId, bool bEnable)
		{
			return Wavx64.wanWaveformAnalyzerEnableVertLineMouseMove(nAnalyzerUniqueId, bEnable);
		}

		public short WaveformAnalyzerSetPositionLineWidth(Int32 nAnalyzerUniqueId, Int16 nWidthInPixels)
		{
			return Wavx64.wanWaveformAnalyzerSetPositionLineWidth(nAnalyzerUniqueId, nWidthInPixels);
		}

		public short WaveformAnalyzerSetPlaybackLineWidth(Int32 nAnalyzerUniqueId, Int16 nWidthInPixels)
		{
			return Wavx64.wanWaveformAnalyzerSetPlaybackLineWidth(nAnalyzerUniqueId, nWidthInPixels);
		}

		public short WaveformAnalyzerGraphicItemVerticalLineAdd(Int32 nAnalyzerUniqueId, String strFriendlyName, Int32 nPosInMs, Int32 color, Int16 nMode, Int16 nWidth, Int16 nTransparentFactor)
		{
			return Wavx64.wanWaveformAnalyzerGraphicItemVerticalLineAdd(nAnalyzerUniqueId, strFriendlyName, nPosInMs, color, nMode, nWidth, nTransparentFactor);
		}

		public short WaveformAnalyzerGraphicItemVerticalLineSetParams(Int32 nAnalyzerUniqueId, Int16 nUniqueId, Int32 color, Int16 nMode, Int16 nWidth, Int16 nTransparentFactor)
		{
			return Wavx64.wanWaveformAnalyzerGraphicItemVerticalLineSetParams(nAnalyzerUniqueId, nUniqueId, color, nMode, nWidth, nTransparentFactor);
		}

		public short WaveformAnalyzerGraphicItemHorizontalLineAdd(Int32 nAnalyzerUniqueId, String strFriendlyName, Int32 nBeginPosition, Int32 nEndPosition, Int32 color, Int16 nMode, Int16 nChannel, Int16 nHeight, Int16 nVertPosInPerc, Int16 nTransparentFactor)
		{
			return Wavx64.wanWaveformAnalyzerGraphicItemHorizontalLineAdd(nAnalyzerUniqueId, strFriendlyName, nBeginPosition, nEndPosition, color, nMode, nChannel, nHeight, nVertPosInPerc, nTransparentFactor);
		}

		public short WaveformAnalyzerGraphicItemHorizontalLineSetParams(Int32 nAnalyzerUniqueId, Int16 nUniqueId, Int32 color, Int16 nMode, Int16 nChannel, Int16 nHeight, Int16 nVertPosInPerc, Int16 nTransparentFactor)
		{
			return Wavx64.wanWaveformAnalyzerGraphicItemHorizontalLineSetParams(nAnalyzerUniqueId, nUniqueId, color, nMode, nChannel, nHeight, nVertPosInPerc, nTransparentFactor);
		}

		public short WaveformAnalyzerGraphicItemWaveRangeAdd(Int32 nAnalyzerUniqueId, String strFriendlyName, Int32 nBeginPosition, Int32 nEndPosition, Int32 colorBack, Int32 colorWave, Int16 nTransparentFactor)
		{
			return Wavx64.wanWaveformAnalyzerGraphicItemWaveRangeAdd(nAnalyzerUniqueId, strFriendlyName, nBeginPosition, nEndPosition, colorBack, colorWave, nTransparentFactor);
		}

		public short WaveformAnalyzerGraphicItemWaveRangeSetParams(Int32 nAnalyzerUniqueId, Int16 nUniqueId, Int32 colorBack, Int32 colorWave, Int16 nTransparentFactor)
		{
			return Wavx64.wanWaveformAnalyzerGraphicItemWaveRangeSetParams(nAnalyzerUniqueId, nUniqueId, colorBack, colorWave, nTransparentFactor);
		}

		public short WaveformAnalyzerGraphicItemRemove(Int32 nAnalyzerUniqueId, Int16 nUniqueId)
		{
			return Wavx64.wanWaveformAnalyzerGraphicItemRemove(nAnalyzerUniqueId, nUniqueId);
		}

		/// <summary>
		/// pBuffer is the caller's array, which the extern pins. The engine's UTF-16 text lands in
		/// it directly, and lenBuffer may differ on return.
		/// </summary>
		public short WaveformAnalyzerGraphicItemGetName(Int32 nAnalyzerUniqueId, Int16 nUniqueId, char[] pBuffer, ref int lenBuffer)
		{
			return Wavx64.wanWaveformAnalyzerGraphicItemGetName(nAnalyzerUniqueId, nUniqueId, pBuffer, ref lenBuffer);
		}

		public short WaveformAnalyzerGraphicItemSetName(Int32 nAnalyzerUniqueId, Int16 nUniqueId, String strFriendlyName)
		{
			return Wavx64.wanWaveformAnalyzerGraphicItemSetName(nAnalyzerUniqueId, nUniqueId, strFriendlyName);
		}

		public short WaveformAnalyzerGraphicItemGetDescription(Int32 nAnalyzerUniqueId, Int16 nUniqueId, char[] pBuffer, ref int lenBuffer)
		{
			return Wavx64.wanWaveformAnalyzerGraphicItemGetDescription(nAnalyzerUniqueId, nUniqueId, pBuffer, ref lenBuffer);
		}

		public short WaveformAnalyzerGraphicItemSetDescription(Int32 nAnalyzerUniqueId, Int16 nUniqueId, String strDescription)
		{
			return Wavx64.wanWaveformAnalyzerGraphicItemSetDescription(nAnalyzerUniqueId, nUniqueId, strDescription);
		}

		public short WaveformAnalyzerGraphicItemPositionGet(Int32 nAnalyzerUniqueId, Int16 nUniqueId, ref Int32 nBeginPosition, ref Int32 nEndPosition)
		{
			return Wavx64.wanWaveformAnalyzerGraphicItemPositionGet(nAnalyzerUniqueId, nUniqueId, ref nBeginPosition, ref nEndPosition);
		}

		public short WaveformAnalyzerGraphicItemPositionSet(Int32 nAnalyzerUniqueId, Int16 nUniqueId, Int32 nBeginPosition, Int32 nEndPosition)
		{
			return Wavx64.wanWaveformAnalyzerGraphicItemPositionSet(nAnalyzerUniqueId, nUniqueId, nBeginPosition, nEndPosition);
		}

		public short WaveformAnalyzerGraphicItemVertPositionGet(Int32 nAnalyzerUniqueId, Int16 nUniqueId, ref Int32 nPosition)
		{
			return Wavx64.wanWaveformAnalyzerGraphicItemVertPositionGet(nAnalyzerUniqueId, nUniqueId, ref nPosition);
		}

		public short WaveformAnalyzerGraphicItemVertPositionSet(Int32 nAnalyzerUniqueId, Int16 nUniqueId, Int32 nPosition)
		{
			return Wavx64.wanWaveformAnalyzerGraphicItemVertPositionSet(nAnalyzerUniqueId, nUniqueId, nPosition);
		}

		public short WaveformAnalyzerGraphicItemShow(Int32 nAnalyzerUniqueId, Int16 nUniqueId, bool bShow)
		{
			return Wavx64.wanWaveformAnalyzerGraphicItemShow(nAnalyzerUniqueId, nUniqueId, bShow);
		}

		public short WaveformAnalyzerGraphicItemGetType(Int32 nAnalyzerUniqueId, Int16 nUniqueId, ref Int16 nType)
		{
			return Wavx64.wanWaveformAnalyzerGraphicItemGetType(nAnalyzerUniqueId, nUniqueId, ref nType);
		}
		
		public short WaveformAnalyzerGraphicItemsLoad(int nAnalyzerUniqueId, string szPathname)
		{
			return Wavx64.wanWaveformAnalyzerGraphicItemsLoad(nAnalyzerUniqueId, szPathname);
		}

		public short WaveformAnalyzerGraphicItemsSave(int nAnalyzerUniqueId, string szPathname)
		{
			return Wavx64.wanWaveformAnalyzerGraphicItemsSave(nAnalyzerUniqueId, szPathname);
		}

		public short WaveformAnalyzerGraphicItemsMaskSet(Int32 nAnalyzerUniqueId, Int32 nGraphicItemsMask)
		{
			return Wavx64.wanWaveformAnalyzerGraphicItemsMaskSet(nAnalyzerUniqueId, nGraphicItemsMask);
		}

		public short WaveformAnalyzerEnableGraphicItemsMouseMove(Int32 nAnalyzerUniqueId, Int32 nGraphicItemsMask, bool bEnable)
		{
			return Wavx64.wanWaveformAnalyzerEnableGraphicItemsMouseMove(  nAnalyzerUniqueId,   nGraphicItemsMask,   bEnable);
		}

		public short WaveformAnalyzerGraphicItemsCountGet(Int32 nAnalyzerUniqueId, Int16 nType, ref Int16 nCount)
		{
			return Wavx64.wanWaveformAnalyzerGraphicItemsCountGet(nAnalyzerUniqueId, nType, ref nCount);
		}

		public short WaveformAnalyzerGraphicItemUniqueIdGet(Int32 nAnalyzerUniqueId, Int16 nType, Int16 nIndex, ref Int16 nUniqueId)
		{
			return Wavx64.wanWaveformAnalyzerGraphicItemUniqueIdGet(nAnalyzerUniqueId, nType, nIndex,  ref nUniqueId);
		}

		public short WaveformAnalyzerGraphicItemsTypeShow(Int32 nAnalyzerUniqueId, Int16 nType, bool bShow)
		{
			return Wavx64.wanWaveformAnalyzerGraphicItemsTypeShow(nAnalyzerUniqueId, nType, bShow);
		}

		public short WaveformAnalyzerGraphicItemsTypeRemove(Int32 nAnalyzerUniqueId, Int16 nType)
		{
			return Wavx64.wanWaveformAnalyzerGraphicItemsTypeRemove(nAnalyzerUniqueId, nType);
		}

		/// <summary>
		/// Takes the scroller's IntPtr handle, whereas WaveformAnalyzerGraphicItemsMaskSet takes an
		/// analyzer id.
		/// </summary>
		public short WaveformScrollerGraphicItemsMaskSet(IntPtr hWndScroller, Int32 nMask)
		{
			return Wavx64.wanWaveformScrollerGraphicItemsMaskSet(hWndScroller, nMask);
		}

		/// <summary>
		/// config is passed by ref through both levels, so the engine reads and writes the caller's
		/// structure. Calling Get, changing fields, then calling Set with the same variable keeps
		/// the other fields as the engine reported them.
		/// </summary>
		public short WaveformAnalyzerGetGeneralSettings(Int32 nAnalyzerUniqueId, ref WANALYZER_GENERAL_SETTINGS_DLL config)
		{
			return Wavx64.wanWaveformAnalyzerGetGeneralSettings(nAnalyzerUniqueId, ref config);
		}

		public short WaveformAnalyzerSetGeneralSettings(Int32 nAnalyzerUniqueId, ref WANALYZER_GENERAL_SETTINGS_DLL config)
		{
			return Wavx64.wanWaveformAnalyzerSetGeneralSettings(nAnalyzerUniqueId, ref config);
		}

		public short WaveformAnalyzerGetScrollbarsSettings(Int32 nAnalyzerUniqueId, ref WANALYZER_SCROLLBARS_SETTINGS_DLL config)
		{
			return Wavx64.wanWaveformAnalyzerGetScrollbarsSettings(nAnalyzerUniqueId, ref config);
		}

		public short WaveformAnalyzerSetScrollbarsSettings(Int32 nAnalyzerUniqueId, ref WANALYZER_SCROLLBARS_SETTINGS_DLL config)
		{
			return Wavx64.wanWaveformAnalyzerSetScrollbarsSettings(nAnalyzerUniqueId, ref config);
		}

		/// <summary>
		/// The [In, Out, MarshalAs] attributes on this managed parameter do not change the call,
		/// which is an ordinary managed call. Marshaling is set by the extern declaration that
		/// receives pBuffer.
		/// </summary>
		public short WaveformAnalyzerGetRulersSettings(Int32 nAnalyzerUniqueId, ref WANALYZER_RULERS_SETTINGS_DLL config, ref ADJ_LOGFONT_DLL logfont, [In, Out, MarshalAs(UnmanagedType.LPArray)]
															char[] pBuffer, ref int lenBuffer)
		{
			return Wavx64.wanWaveformAnalyzerGetRulersSettings(nAnalyzerUniqueId, ref config, ref logfont, pBuffer, ref lenBuffer);
		}

		/// <summary>
		/// hFont is an int, not an IntPtr, and is passed to the extern as is.
		/// </summary>
		public short WaveformAnalyzerSetRulersSettings(Int32 nAnalyzerUniqueId, ref WANALYZER_RULERS_SETTINGS_DLL config, int hFont)
		{
			return Wavx64.wanWaveformAnalyzerSetRulersSettings(nAnalyzerUniqueId, ref config, hFont);
		}

		public short WaveformAnalyzerGetWaveSettings(Int32 nAnalyzerUniqueId, ref WANALYZER_WAVEFORM_SETTINGS_DLL config)
		{
			return Wavx64.wanWaveformAnalyzerGetWaveSettings(nAnalyzerUniqueId, ref config);
		}

		public short WaveformAnalyzerSetWaveSettings(Int32 nAnalyzerUniqueId, ref WANALYZER_WAVEFORM_SETTINGS_DLL config)
		{
			return Wavx64.wanWaveformAnalyzerSetWaveSettings(nAnalyzerUniqueId, ref config);
		}

		/// <summary>
		/// Both strings are forwarded to an import with CharSet.Unicode, so they reach the engine
		/// as UTF-16, and the structure goes by ref.
		/// </summary>
		public short WaveformAnalyzerGraphicItemVerticalLineAddEx(Int32 nAnalyzerUniqueId, String strFriendlyName, String strDescription, Int32 nPosInMs, ref WANALYZER_VERTICAL_LINE_DLL pSettings)
		{
			return Wavx64.wanWaveformAnalyzerGraphicItemVerticalLineAddEx(  nAnalyzerUniqueId,   strFriendlyName,   strDescription,   nPosInMs, ref pSettings);
		}

		public short WaveformAnalyzerGraphicItemVerticalLineSetParamsEx(Int32 nAnalyzerUniqueId, Int16 nUniqueId, ref WANALYZER_VERTICAL_LINE_DLL pSettings)
		{
			return Wavx64.wanWaveformAnalyzerGraphicItemVerticalLineSetParamsEx(  nAnalyzerUniqueId,   nUniqueId, ref pSettings);
		}

		public short WaveformAnalyzerGraphicItemVerticalLineGetParamsEx(Int32 nAnalyzerUniqueId, Int16 nUniqueId, ref WANALYZER_VERTICAL_LINE_DLL pSettings)
		{
			return Wavx64.wanWaveformAnalyzerGraphicItemVerticalLineGetParamsEx(  nAnalyzerUniqueId,   nUniqueId, ref pSettings);
		}

		public short WaveformAnalyzerGraphicItemHorizontalLineAddEx(Int32 nAnalyzerUniqueId, String strFriendlyName, String strDescription, Int32 nBeginPosition, Int32 nEndPosition, ref WANALYZER_HORIZONTAL_LINE_DLL pSettings)
		{
			return Wavx64.wanWaveformAnalyzerGraphicItemHorizontalLineAddEx(  nAnalyzerUniqueId,   strFriendlyName,   strDescription,   nBeginPosition,   nEndPosition,  ref pSettings);
		}

		public short WaveformAnalyzerGraphicItemHorizontalLineSetParamsEx(Int32 nAnalyzerUniqueId, Int16 nUniqueId, ref WANALYZER_HORIZONTAL_LINE_DLL pSettings)
		{
			return Wavx64.wanWaveformAnalyzerGraphicItemHorizontalLineSetParamsEx(  nAnalyzerUniqueId,   nUniqueId,  ref pSettings);
		}

		public short WaveformAnalyzerGraphicItemHorizontalLineGetParamsEx(Int32 nAnalyzerUniqueId, Int16 nUniqueId, ref WANALYZER_HORIZONTAL_LINE_DLL pSettings)
		{
			return Wavx64.wanWaveformAnalyzerGraphicItemHorizontalLineGetParamsEx(  nAnalyzerUniqueId,   nUniqueId,  ref pSettings);
		}

		public short WaveformAnalyzerGraphicItemWaveRangeAddEx(Int32 nAnalyzerUniqueId, String strFriendlyName, String strDescription, Int32 nBeginPosition, Int32 nEndPosition, ref WANALYZER_WAVE_RANGE_DLL pSettings)
		{
			return Wavx64.wanWaveformAnalyzerGraphicItemWaveRangeAddEx(  nAnalyzerUniqueId,   strFriendlyName,   strDescription,   nBeginPosition,   nEndPosition,  ref pSettings);
		}

		public short WaveformAnalyzerGraphicItemWaveRangeSetParamsEx(Int32 nAnalyzerUniqueId, Int16 nUniqueId, ref WANALYZER_WAVE_RANGE_DLL pSettings)
		{
			return Wavx64.wanWaveformAnalyzerGraphicItemWaveRangeSetParamsEx(  nAnalyzerUniqueId,   nUniqueId,  ref pSettings);
		}

		public short WaveformAnalyzerGraphicItemWaveRangeGetParamsEx(Int32 nAnalyzerUniqueId, Int16 nUniqueId, ref WANALYZER_WAVE_RANGE_DLL pSettings)
		{
			return Wavx64.wanWaveformAnalyzerGraphicItemWaveRangeGetParamsEx( nAnalyzerUniqueId,  nUniqueId,  ref pSettings);
		}

		public short WaveformAnalyzerGraphicItemBuddyPictureSet(Int32 nAnalyzerUniqueId, Int16 nGraphicItemUniqueID, String szPathname, ref WANALYZER_BUDDY_PICTURE_DLL pSettings)
		{
			return Wavx64.wanWaveformAnalyzerGraphicItemBuddyPictureSet( nAnalyzerUniqueId,  nGraphicItemUniqueID,  szPathname,  ref pSettings);
		}

		/// <summary>
		/// pBuffer is forwarded as the same array and pinned by the extern. lenBuffer is not
		/// compared with pBuffer.Length here, so the caller keeps the two consistent.
		/// </summary>
		public short WaveformAnalyzerGraphicItemBuddyPictureSetFromMemory(Int32 nAnalyzerUniqueId, Int16 nGraphicItemUniqueID, byte[] pBuffer, int lenBuffer, ref WANALYZER_BUDDY_PICTURE_DLL pSettings)
		{
			return Wavx64.wanWaveformAnalyzerGraphicItemBuddyPictureSetFromMemory(  nAnalyzerUniqueId,   nGraphicItemUniqueID,   pBuffer,   lenBuffer,  ref pSettings);
		}

		public short WaveformAnalyzerGraphicItemBuddyPictureSetFromHandle(Int32 nAnalyzerUniqueId, Int16 nGraphicItemUniqueID, Int32 hBitmap, ref WANALYZER_BUDDY_PICTURE_DLL pSettings)
		{
			return Wavx64.wanWaveformAnalyzerGraphicItemBuddyPictureSetFromHandle(   nAnalyzerUniqueId,   nGraphicItemUniqueID,   hBitmap,  ref pSettings);
		}

		public short WaveformAnalyzerGraphicItemBuddyPictureGet(Int32 nAnalyzerUniqueId, Int16 nGraphicItemUniqueID, ref Int32 hBitmap)
		{
			return Wavx64.wanWaveformAnalyzerGraphicItemBuddyPictureGet(nAnalyzerUniqueId, nGraphicItemUniqueID,  ref hBitmap);
		}

		public short WaveformAnalyzerGraphicItemBuddyPictureSetParams(Int32 nAnalyzerUniqueId, Int16 nGraphicItemUniqueID, ref WANALYZER_BUDDY_PICTURE_DLL pSettings)
		{
			return Wavx64.wanWaveformAnalyzerGraphicItemBuddyPictureSetParams(nAnalyzerUniqueId,  nGraphicItemUniqueID,  ref pSettings);
		}

		public short WaveformAnalyzerGraphicItemBuddyPictureGetParams(Int32 nAnalyzerUniqueId, Int16 nGraphicItemUniqueID, ref WANALYZER_BUDDY_PICTURE_DLL pSettings)
		{
			return Wavx64.wanWaveformAnalyzerGraphicItemBuddyPictureGetParams( nAnalyzerUniqueId,  nGraphicItemUniqueID,  ref pSettings);
		}

		public short WaveformAnalyzerGraphicItemBuddyTextSet(int nAnalyzerUniqueId, Int16 nGraphicItemUniqueID, String strText, ref WANALYZER_BUDDY_TEXT_DLL pSettings, ref ADJ_LOGFONT_DLL pLogfont, String strFacename)
		{
			return Wavx64.wanWaveformAnalyzerGraphicItemBuddyTextSet( nAnalyzerUniqueId,  nGraphicItemUniqueID,  strText,  ref pSettings,  ref pLogfont,  strFacename);
		}

		/// <summary>
		/// Two buffers and two lengths are forwarded by position. Swapping the text and face-name
		/// arguments would compile, because they share types.
		/// </summary>
		public short WaveformAnalyzerGraphicItemBuddyTextGet(int nAnalyzerUniqueId, Int16 nGraphicItemUniqueID, char[] pBufferText, ref int lenBufferText, ref ADJ_LOGFONT_DLL pLogfont, char[] pBufferFacename, ref int lenBufferFacename)
		{
			return Wavx64.wanWaveformAnalyzerGraphicItemBuddyTextGet( nAnalyzerUniqueId,  nGraphicItemUniqueID,  pBufferText,  ref lenBufferText,  ref pLogfont,  pBufferFacename,  ref lenBufferFacename);
		}

		public short WaveformAnalyzerGraphicItemBuddyTextSetParams(int nAnalyzerUniqueId, Int16 nGraphicItemUniqueID, ref WANALYZER_BUDDY_TEXT_DLL pSettings)
		{
			return Wavx64.wanWaveformAnalyzerGraphicItemBuddyTextSetParams( nAnalyzerUniqueId,  nGraphicItemUniqueID,  ref pSettings);
		}

		public short WaveformAnalyzerGraphicItemBuddyTextGetParams(int nAnalyzerUniqueId, Int16 nGraphicItemUniqueID, ref WANALYZER_BUDDY_TEXT_DLL pSettings)
		{
			return Wavx64.wanWaveformAnalyzerGraphicItemBuddyTextGetParams( nAnalyzerUniqueId,  nGraphicItemUniqueID,  ref pSettings);
		}

		public short WaveformAnalyzerLoadSettings(Int32 nAnalyzerUniqueId, String szPathname)
		{
			return Wavx64.wanWaveformAnalyzerLoadSettings(nAnalyzerUniqueId, szPathname);
		}

		public short WaveformAnalyzerSaveSettings(Int32 nAnalyzerUniqueId, String szPathname)
		{
			return Wavx64.wanWaveformAnalyzerSaveSettings(nAnalyzerUniqueId, szPathname);
		}

		/// <summary>
		/// The byte buffer and its length go to the extern as given, and the array stays pinned
		/// only while the call runs.
		/// </summary>
		public short WaveformAnalyzerGraphicItemsLoadFromBuffer(Int32 nAnalyzerUniqueId, byte[] pBuffer, int lenBuffer)
		{
			return Wavx64.wanWaveformAnalyzerGraphicItemsLoadFromBuffer(nAnalyzerUniqueId,  pBuffer,  lenBuffer);
		}

		public short WaveformAnalyzerLoadSettingsFromBuffer(int nAnalyzerUniqueId, byte[] pBuffer, int lenBuffer)
		{
			return Wavx64.wanWaveformAnalyzerLoadSettingsFromBuffer(nAnalyzerUniqueId, pBuffer, lenBuffer);
		}

		/// <summary>
		/// Returns Int32, whereas the scroller methods below take an IntPtr as their first
		/// argument.
		/// </summary>
		public Int32 WaveformScrollerCreate(Int32 nAnalyzerUniqueId, IntPtr hWndParent, Int32 dwX, Int32 dwY, Int32 dwWidth, Int32 dwHeight)
		{
			return Wavx64.wanWaveformScrollerCreate(nAnalyzerUniqueId, hWndParent, dwX, dwY, dwWidth, dwHeight);
		}

		public Int32 WaveformScrollerCreateDotNet(Int32 nAnalyzerUniqueId, IntPtr hWndParent, Int32 dwX, Int32 dwY, Int32 dwWidth, Int32 dwHeight, Int32 colorParentBackground)
		{
			return Wavx64.wanWaveformScrollerCreateDotNet(nAnalyzerUniqueId, hWndParent, dwX, dwY, dwWidth, dwHeight, colorParentBackground);
		}

		public short WaveformScrollerSetBackPictureFromFile(IntPtr hWndScroller, String szPathname, Int16 nMode)
		{
			return Wavx64.wanWaveformScrollerSetBackPictureFromFile(hWndScroller, szPathname, nMode);
		}

		public short WaveformScrollerSetBackPictureFromHandle(IntPtr hWndScroller, Int32 hBitmap, Int16 nMode)
		{
			return Wavx64.wanWaveformScrollerSetBackPictureFromHandle(hWndScroller, hBitmap, nMode);
		}

		public short WaveformScrollerMove(IntPtr hWndScroller, Int32 dwX, Int32 dwY, Int32 dwWidth, Int32 dwHeight)
		{
			return Wavx64.wanWaveformScrollerMove(hWndScroller, dwX, dwY, dwWidth, dwHeight);
		}

		public short WaveformScrollerShow(IntPtr hWndScroller, bool bShow)
		{
			return Wavx64.wanWaveformScrollerShow(hWndScroller, bShow);
		}

		public short WaveformScrollerDestroy(IntPtr hWndScroller)
		{
			return Wavx64.wanWaveformScrollerDestroy(hWndScroller);
		}

		public short WaveformScrollerRefresh(IntPtr hWndScroller)
		{
			return Wavx64.wanWaveformScrollerRefresh(hWndScroller);
		}

		public short WaveformScrollerSetDisplayDuration(IntPtr hWndScroller, Int32 nDisplayDurationInMs)
		{
			return Wavx64.wanWaveformScrollerSetDisplayDuration(hWndScroller, nDisplayDurationInMs);
		}

		public short WaveformScrollerGetDisplayDuration(IntPtr hWndScroller, ref Int32 nDisplayDurationInMs)
		{
			return Wavx64.wanWaveformScrollerGetDisplayDuration(hWndScroller, ref nDisplayDurationInMs);
		}

		public short WaveformScrollerGetDisplayRange(IntPtr hWndScroller, ref Int32 nStartPosInMs, ref Int32 nEndPosInMs)
		{
			return Wavx64.wanWaveformScrollerGetDisplayRange(hWndScroller, ref nStartPosInMs, ref nEndPosInMs);
		}

		public short WaveformScrollerSetCursor(IntPtr hWndScroller, IntPtr hCursor)
		{
			return Wavx64.wanWaveformScrollerSetCursor(hWndScroller, hCursor);
		}

		/// <summary>
		/// nLineUniqueId is chosen by the caller, and the remove, position and show calls on the
		/// same scroller must be given the same value.
		/// </summary>
		public short WaveformScrollerVerticalLineAdd(IntPtr hWndScroller, Int16 nLineUniqueId, Int32 nPosition, Int32 color, Int16 nMode, Int16 nWidth)
		{
			return Wavx64.wanWaveformScrollerVerticalLineAdd(hWndScroller, nLineUniqueId, nPosition, color, nMode, nWidth);
		}

		public short WaveformScrollerVerticalLineRemove(IntPtr hWndScroller, Int16 nLineUniqueId)
		{
			return Wavx64.wanWaveformScrollerVerticalLineRemove(hWndScroller, nLineUniqueId);
		}

		public short WaveformScrollerVerticalLineGetPosition(IntPtr hWndScroller, Int16 nUniqueId, ref Int32 nPosition)
		{
			return Wavx64.wanWaveformScrollerVerticalLineGetPosition(hWndScroller, nUniqueId, ref nPosition);
		}

		public short WaveformScrollerVerticalLineSetPosition(IntPtr hWndScroller, Int16 nUniqueId, Int32 nPosition)
		{
			return Wavx64.wanWaveformScrollerVerticalLineSetPosition(hWndScroller, nUniqueId, nPosition);
		}

		public short WaveformScrollerVerticalLineShow(IntPtr hWndScroller, Int16 nUniqueId, bool bShow)
		{
			return Wavx64.wanWaveformScrollerVerticalLineShow(hWndScroller, nUniqueId, bShow);
		}

		/// <summary>
		/// hWndScroller is forwarded by ref, so the IntPtr the engine writes replaces the caller's
		/// value.
		/// </summary>
		public Int32 WaveformScrollerMouseActionGet(Int32 nMouseActionUniqueId, MOUSE_ACTION_DESC_2 MouseActionDesc, ref IntPtr hWndScroller)
		{
			return Wavx64.wanWaveformScrollerMouseActionGet(nMouseActionUniqueId, MouseActionDesc, ref hWndScroller);
		}

		public short WaveformScrollerSettingsGet(IntPtr hWndScroller, ref WSCROLLER_SETTINGS_DLL config)
		{
			return Wavx64.wanWaveformScrollerSettingsGet(hWndScroller, ref config);
		}

		public short WaveformScrollerSettingsSet(IntPtr hWndScroller, ref WSCROLLER_SETTINGS_DLL config)
		{
			return Wavx64.wanWaveformScrollerSettingsSet(hWndScroller, ref config);
		}

		public short ExternalSoundAnalysisStart(Int32 nAnalyzerUniqueId, Int16 nEncodeModeSrc, bool bIsBigEndianSrc, Int32 nFrequencySrc, Int32 nChannelsSrc)
		{
			return Wavx64.wanExternalSoundAnalysisStart(nAnalyzerUniqueId, nEncodeModeSrc, bIsBigEndianSrc, nFrequencySrc, nChannelsSrc);
		}

		/// <summary>
		/// Forwards the caller's array and count unchanged. lenBuffer is not compared with
		/// pBuffer.Length here, so it must not exceed it.
		/// </summary>
		public short ExternalSoundAnalysisPushData(Int32 nAnalyzerUniqueId, byte[] pBuffer, Int32 lenBuffer)
		{
			return Wavx64.wanExternalSoundAnalysisPushData(nAnalyzerUniqueId, pBuffer, lenBuffer);
		}

		public short ExternalSoundAnalysisStop(Int32 nAnalyzerUniqueId, bool bSuccess)
		{
			return Wavx64.wanExternalSoundAnalysisStop(nAnalyzerUniqueId, bSuccess);
		}

		/// <summary>
		/// Keeps the extern's argument order for all eight parameters. pBuffer receives the ANSI
		/// text converted back to chars, and lenBuffer should not exceed pBuffer.Length.
		/// </summary>
		public short GetFormattedTimeFloat(double fTimeInMs, char[] pBuffer, Int32 lenBuffer, bool bShowHour, bool bShowMs, String strHourSeparator, String strMsSeparator, Int16 nNumberOfMsDigits)
		{
			return Wavx64.wanGetFormattedTimeFloat(fTimeInMs, pBuffer, lenBuffer, bShowHour, bShowMs, strHourSeparator, strMsSeparator, nNumberOfMsDigits);
		}

		public short GetRawModesCount(ref Int32 nRawModesCount)
		{
			return Wavx64.wanGetRawModesCount(ref nRawModesCount);
		}

		/// <summary>
		/// Pairs by name with GetRawModesCount. nRawModeIndex is an int forwarded without a range
		/// check.
		/// </summary>
		public short GetRawModeDesc(int nRawModeIndex, char[] pBuffer, int lenBuffer)
		{
			return Wavx64.wanGetRawModeDesc(nRawModeIndex, pBuffer, lenBuffer);
		}

		public short WaveformAnalyzerCurrentPlaybackPosSet(int nAnalyzerUniqueId, int nPositionInMs)
		{
			return Wavx64.wanWaveformAnalyzerCurrentPlaybackPosSet(nAnalyzerUniqueId, nPositionInMs);
		}

		public short WaveformAnalyzerCurrentPlaybackPosGet(int nAnalyzerUniqueId, ref int nPositionInMs)
		{
			return Wavx64.wanWaveformAnalyzerCurrentPlaybackPosGet(nAnalyzerUniqueId, ref nPositionInMs);
		}

		public short AnalyzeAgainLastSession(int nAnalyzerUniqueId)
		{
			return Wavx64.wanAnalyzeAgainLastSession(nAnalyzerUniqueId);
		}

		/// <summary>
		/// hWndSourceInstance is an int, so the source is identified by a 32-bit value distinct
		/// from the target analyzer id.
		/// </summary>
		public short SoundAnalysisCopy(int nAnalyzerUniqueId, int hWndSourceInstance)
		{
			return Wavx64.wanSoundAnalysisCopy(nAnalyzerUniqueId, hWndSourceInstance);
		}

		public short WaveformAnalyzerGetSettingsXml(int nAnalyzerUniqueId, char[] pBuffer, int lenBuffer)
		{
			return Wavx64.wanWaveformAnalyzerGetSettingsXml(nAnalyzerUniqueId, pBuffer, lenBuffer);
		}

		/// <summary>
		/// Returns void like its extern, so no result reaches the caller.
		/// </summary>
		public void DrawDesignTime(int nAnalyzerUniqueId, int hDC, int nWidthInPixels, int nHeightInPixels)
		{
			Wavx64.wanDrawDesignTime(nAnalyzerUniqueId, hDC, nWidthInPixels, nHeightInPixels);
		}

		public short WaveformAnalyzerLoadSettingsFromString(int nAnalyzerUniqueId, String szSettings)
		{
			return Wavx64.wanWaveformAnalyzerLoadSettingsFromString(nAnalyzerUniqueId, szSettings);
		}

		public int StartEditor(int nAnalyzerUniqueId, char[] pBuffer, int lenBuffer, int nWidthInPixels, int nHeightInPixels, bool bFromActiveX)
		{
			return Wavx64.wanStartEditor(nAnalyzerUniqueId, pBuffer, lenBuffer, nWidthInPixels, nHeightInPixels, bFromActiveX);
		}
		
		/// <summary>
		/// Returns int. strFilename goes as ANSI, and pBuffer receives ANSI text converted back
		/// into chars.
		/// </summary>
		public int LoadTemplate(int nAnalyzerUniqueId, String strFilename, char[] pBuffer, int lenBuffer)
		{
			return Wavx64.wanLoadTemplate(nAnalyzerUniqueId, strFilename, pBuffer, lenBuffer);
		}

		public int SaveTemplate(int nAnalyzerUniqueId, String strFilename)
		{
			return Wavx64.wanSaveTemplate(nAnalyzerUniqueId, strFilename);
		}

		public short WaveformAnalyzerResetSettings(int nAnalyzerUniqueId)
		{
			return Wavx64.wanWaveformAnalyzerResetSettings(nAnalyzerUniqueId);
		}

		/// <summary>
		/// The wrapper keeps no reference to pFunction once it returns. If the engine stores the
		/// function pointer, the caller has to keep the delegate reachable, or the garbage
		/// collector can reclaim it while the engine still holds the pointer.
		/// </summary>
		public short SetCustomPaintFunction(int nAnalyzerUniqueId, DrawCallbackFunction pFunction)
		{
			return Wavx64.wanSetCustomPaintFunction(nAnalyzerUniqueId, pFunction);
		}

		public short AutoWaveAnalysisOnLoadEnable(int nAnalyzerUniqueId, bool bEnable)
		{
			return Wavx64.wanAutoWaveAnalysisOnLoadEnable(nAnalyzerUniqueId, bEnable);
		}

		public short WaveformAnalyzerTimeRulersOffsetSet(int nAnalyzerUniqueId, int nTimeOffsetInMs) 
		{
			return Wavx64.wanWaveformAnalyzerTimeRulersOffsetSet(nAnalyzerUniqueId, nTimeOffsetInMs);
		}

		/// <summary>
		/// Both positions are Int32 values passed by value, and the wrapper compares neither with
		/// the other nor with the sound's duration.
		/// </summary>
		public short AnalyzeSoundFromFileRangeSet(Int32 nAnalyzerUniqueId, Int32 nStartPosition, Int32 nEndPosition)
		{
			return Wavx64.wanAnalyzeSoundFromFileRangeSet(nAnalyzerUniqueId, nStartPosition, nEndPosition);
		}

		#endregion
	}
}
