/* Stand-in for the Windows user32.dll under Mono: SetWindowText (SRrecorder titles the recorder window), doing nothing.
   Built as libuser32.so, which Mono loads for user32.dll from the folder of the calling assembly. */
int SetWindowText(void *hWnd, const char *lpString) { return 1; }
