/*
 * win32stub.c: a plain stand-in for the Windows DLLs (user32, gdi32, winmm, shell32) that the
 * code calls through DllImport. It is built into libwin32stub.so in the output folder, and each
 * assembly's .config maps those DLL names to it with dllmap lines.
 *
 * Each entry point that the code declares is exported here by the same name. It does nothing and
 * returns what Windows returns when there is nothing to act on: 0, NULL or FALSE, and
 * MMSYSERR_NODRIVER for the mixer functions (0 devices for mixerGetNumDevs). Arguments are
 * declared loosely as intptr_t: handles, ints, strings and structures passed by reference all
 * fit in one register-sized argument under the C calling convention.
 */
#include <stdint.h>

#define MMSYSERR_NODRIVER 6

/* user32 */
intptr_t GetForegroundWindow(void) { return 0; }
intptr_t GetWindowRect(intptr_t hWnd, intptr_t lpRect) { return 0; }
intptr_t GetWindowDC(intptr_t hWnd) { return 0; }
intptr_t ReleaseDC(intptr_t hWnd, intptr_t hDC) { return 0; }
intptr_t PrintWindow(intptr_t hWnd, intptr_t hdcBlt, intptr_t nFlags) { return 0; }
intptr_t SendMessage(intptr_t hWnd, intptr_t Msg, intptr_t wParam, intptr_t lParam) { return 0; }
intptr_t FindWindow(intptr_t lpClassName, intptr_t lpWindowName) { return 0; }
intptr_t FindWindowEx(intptr_t hwndParent, intptr_t hwndChildAfter, intptr_t lpszClass, intptr_t lpszWindow) { return 0; }
intptr_t SetParent(intptr_t hWndChild, intptr_t hWndNewParent) { return 0; }
intptr_t MoveWindow(intptr_t hWnd, intptr_t x, intptr_t y, intptr_t nWidth, intptr_t nHeight, intptr_t bRepaint) { return 0; }
intptr_t DestroyIcon(intptr_t hIcon) { return 0; }

/* gdi32 */
intptr_t CreateDC(intptr_t lpszDriver, intptr_t lpszDevice, intptr_t lpszOutput, intptr_t lpInitData) { return 0; }
intptr_t CreateCompatibleDC(intptr_t hdc) { return 0; }
intptr_t CreateCompatibleBitmap(intptr_t hdc, intptr_t nWidth, intptr_t nHeight) { return 0; }
intptr_t SelectObject(intptr_t hdc, intptr_t hgdiobj) { return 0; }
intptr_t DeleteDC(intptr_t hdc) { return 0; }
intptr_t DeleteObject(intptr_t hObject) { return 0; }
intptr_t BitBlt(intptr_t hdcDest, intptr_t nXDest, intptr_t nYDest, intptr_t nWidth, intptr_t nHeight,
                intptr_t hdcSrc, intptr_t nXSrc, intptr_t nYSrc, intptr_t dwRop) { return 0; }

/* winmm */
intptr_t mixerOpen(intptr_t phmx, intptr_t uMxId, intptr_t dwCallback, intptr_t dwInstance, intptr_t fdwOpen) { return MMSYSERR_NODRIVER; }
intptr_t mixerClose(intptr_t hmx) { return MMSYSERR_NODRIVER; }
intptr_t mixerGetControlDetailsA(intptr_t hmxobj, intptr_t pmxcd, intptr_t fdwDetails) { return MMSYSERR_NODRIVER; }
intptr_t mixerGetDevCapsA(intptr_t uMxId, intptr_t pmxcaps, intptr_t cbmxcaps) { return MMSYSERR_NODRIVER; }
intptr_t mixerGetID(intptr_t hmxobj, intptr_t pumxID, intptr_t fdwId) { return MMSYSERR_NODRIVER; }
intptr_t mixerGetLineControlsA(intptr_t hmxobj, intptr_t pmxlc, intptr_t fdwControls) { return MMSYSERR_NODRIVER; }
intptr_t mixerGetLineInfoA(intptr_t hmxobj, intptr_t pmxl, intptr_t fdwInfo) { return MMSYSERR_NODRIVER; }
intptr_t mixerGetNumDevs(void) { return 0; }
intptr_t mixerMessage(intptr_t hmx, intptr_t uMsg, intptr_t dwParam1, intptr_t dwParam2) { return MMSYSERR_NODRIVER; }
intptr_t mixerSetControlDetails(intptr_t hmxobj, intptr_t pmxcd, intptr_t fdwDetails) { return MMSYSERR_NODRIVER; }

/* shell32 */
intptr_t ShellExecuteEx(intptr_t lpExecInfo) { return 0; }
