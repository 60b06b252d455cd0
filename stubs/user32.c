/* Stand-in for user32.dll's FindWindow under X11, built as libuser32.so beside the program.
 * Answers the id of a window whose WM_CLASS class is lpClassName, 0 when there is none.
 * The only caller passes no window name, so lpWindowName is not matched. */
#include <string.h>
#include <X11/Xlib.h>
#include <X11/Xutil.h>

static Window find_class(Display *display, Window window, const char *class_name)
{
    XClassHint hint;
    Window root, parent, *children, found = 0;
    unsigned int count, i;

    if (XGetClassHint(display, window, &hint)) {
        if (hint.res_class && strcmp(hint.res_class, class_name) == 0)
            found = window;
        XFree(hint.res_name);
        XFree(hint.res_class);
    }
    if (!found && XQueryTree(display, window, &root, &parent, &children, &count)) {
        for (i = 0; i < count && !found; i++)
            found = find_class(display, children[i], class_name);
        if (children)
            XFree(children);
    }
    return found;
}

unsigned long FindWindow(const char *lpClassName, const char *lpWindowName)
{
    Display *display = XOpenDisplay(NULL);
    Window found = 0;

    if (!display)
        return 0;
    found = find_class(display, DefaultRootWindow(display), lpClassName);
    XCloseDisplay(display);
    return found;
}
