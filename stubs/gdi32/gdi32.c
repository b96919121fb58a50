/* Stand-in for gdi32 GetDeviceCaps (Mono maps gdi32 to libgdiplus, which lacks it).
   Screen sizes come from the X display named by DISPLAY; without a display it answers a
   1920x1080 screen of 508x286 mm (96 dpi). The hdc is not used.
   Build: gcc -shared -fPIC -o libgdi32stub.so gdi32.c -lX11 */
#include <X11/Xlib.h>

enum { HORZSIZE = 4, VERTSIZE = 6, HORZRES = 8, VERTRES = 10, BITSPIXEL = 12, PLANES = 14,
       LOGPIXELSX = 88, LOGPIXELSY = 90, DESKTOPVERTRES = 117, DESKTOPHORZRES = 118 };

int GetDeviceCaps(void *hdc, int index)
{
    int w = 1920, h = 1080, wmm = 508, hmm = 286, depth = 24;
    Display *d = XOpenDisplay(0);
    if (d) {
        int s = DefaultScreen(d);
        w = DisplayWidth(d, s); h = DisplayHeight(d, s);
        if (DisplayWidthMM(d, s) > 0 && DisplayHeightMM(d, s) > 0) { wmm = DisplayWidthMM(d, s); hmm = DisplayHeightMM(d, s); }
        depth = DefaultDepth(d, s);
        XCloseDisplay(d);
    }
    switch (index) {
    case HORZSIZE: return wmm;
    case VERTSIZE: return hmm;
    case HORZRES: case DESKTOPHORZRES: return w;
    case VERTRES: case DESKTOPVERTRES: return h;
    case BITSPIXEL: return depth;
    case PLANES: return 1;
    case LOGPIXELSX: return (int)(w * 25.4 / wmm + 0.5);
    case LOGPIXELSY: return (int)(h * 25.4 / hmm + 0.5);
    }
    return 0;
}
