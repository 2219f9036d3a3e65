/* Stand-in for the Windows user32 functions that the program calls: MessageBeep writes a bell
   to stderr, MessageBoxA writes its caption and text to stderr and answers IDOK. */
#include <stdio.h>

int MessageBeep(unsigned int type)
{
    (void)type;
    fputs("\a", stderr);
    return 1;
}

int MessageBoxA(void *window, const char *text, const char *caption, unsigned int type)
{
    (void)window;
    (void)type;
    fprintf(stderr, "%s: %s\n", caption ? caption : "", text ? text : "");
    return 1;
}
