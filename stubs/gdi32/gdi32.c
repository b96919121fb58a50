/* Stand-in for gdi32 GetDeviceCaps (Mono maps gdi32 to libgdiplus, which lacks it).
   Answers HORZSIZE and VERTSIZE, the screen's width and height in millimetres, from the X
   display named by DISPLAY; without a display, or when the display reports no size, it
   answers the fixed 508x286 mm of a 1920x1080 screen at 96 dpi. Other indexes answer 0.
   The hdc is not used.
   Build: gcc -shared -fPIC -o libgdi32stub.so gdi32.c -lX11 */
#include <X11/Xlib.h>

enum { HORZSIZE = 4, VERTSIZE = 6 };

int GetDeviceCaps(void *hdc, int index)
{
    int wmm = 508, hmm = 286;
    Display *d = XOpenDisplay(0);
    if (d) {
        int s = DefaultScreen(d);
        if (DisplayWidthMM(d, s) > 0 && DisplayHeightMM(d, s) > 0) { wmm = DisplayWidthMM(d, s); hmm = DisplayHeightMM(d, s); }
        XCloseDisplay(d);
    }
    switch (index) {
    case HORZSIZE: return wmm;
    case VERTSIZE: return hmm;
    }
    return 0;
}
