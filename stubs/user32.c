/*
 * Stand-in for the user32.dll functions that WizardForm calls, for running under Mono where
 * no Windows window manager exists. Built as libuser32.so beside Quest.Windows.UI.dll, where Mono
 * looks first. It only lets WizardForm's code run: redraw, window icons, the system menu and the
 * help window are left to the real window system, so each call does nothing and reports success.
 */

/* WM_SETREDRAW and WM_SETICON: the result of both messages is 0. */
int SendMessage(void *hWnd, int msg, int wParam, int lParam)
{
	return 0;
}

/* The window itself stands for its system menu. */
int GetSystemMenu(void *hWnd, int bRevert)
{
	return (int) (long) hWnd;
}

/* MF_ENABLED (0): the item's previous state as far as this stand-in knows. */
int EnableMenuItem(int hMenu, int wIDEnableItem, int wEnable)
{
	return 0;
}

/* No window is known, so the callback is never called. */
int EnumWindows(int (*lpEnumFunc)(void *hWnd, int lParam), int lParam)
{
	return 1;
}
