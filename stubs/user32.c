/* Stand-in for Windows' user32.dll: only SetProcessDPIAware, which Program.Main calls.
   Under Mono there is no DPI setting to change; it reports success. */
int SetProcessDPIAware(void) { return 1; }
