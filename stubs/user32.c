/* Stand-in for Windows' user32 under Mono, built into libuser32.so beside DiagnosisToolLauncher.exe.
   It exports only BringWindowToTop, which Quit calls before Process.CloseMainWindow. There is no
   Windows window to raise here, so it reports success and lets Quit go on. */

int BringWindowToTop(void *hWnd)
{
	(void) hWnd;
	return 1;
}
