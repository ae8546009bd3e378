/*
 * Stand-in for user32.dll's SetCursorPos, which Mono does not have.
 * Built into libuser32.so beside AlteDor.exe by src/AlteDor.csproj; Mono, asked for user32.dll,
 * also tries libuser32.so there. It moves the pointer on the X display named by DISPLAY, as
 * Windows would move it on the screen.
 */
#include <X11/Xlib.h>

int SetCursorPos(int x, int y)
{
    Display *display = XOpenDisplay(NULL);
    if (display == NULL)
        return 0;
    XWarpPointer(display, None, DefaultRootWindow(display), 0, 0, 0, 0, x, y);
    XSync(display, False);
    XCloseDisplay(display);
    return 1;
}
