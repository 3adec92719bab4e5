/* wan_errors.h - the status codes of the engine stand-in. The same numbers stand in the C# enum
 * enumWanErrorCodes (AudioWaveformAnalyzer/Enums.cs): 0 is success, every error is negative. */
#ifndef WAN_ERRORS_H
#define WAN_ERRORS_H

#define ERR_WAN_NOERROR               0
#define ERR_WAN_ALREADY_INITIALIZED  -1   /* set by the control itself, never by the engine */
#define ERR_WAN_INVALID_ANALYZER     -2   /* unknown, destroyed or never created analyzer id */
#define ERR_WAN_FILE_NOT_FOUND       -3
#define ERR_WAN_UNSUPPORTED_FORMAT   -4   /* a file, buffer or text of a format the engine cannot read */
#define ERR_WAN_NO_SOUND             -5   /* no analysed sound (or no session to repeat) */
#define ERR_WAN_INVALID_PARAMETER    -6   /* a position, range, mode, handle or key out of bounds */
#define ERR_WAN_INVALID_GRAPHIC_ITEM -7   /* unknown item id, wrong item type, or no buddy on the item */
#define ERR_WAN_BUFFER_TOO_SMALL     -8
#define ERR_WAN_ANALYSIS_NOT_RUNNING -9
#define ERR_WAN_WRITE_FAILED         -10

#endif
