/* Stand-in for the Windows kernel32 library under Mono on Linux: only the function
   that the project's code calls. There is no working set to trim, so it succeeds. */

int SetProcessWorkingSetSize(void *process_handle, int minimum_size, int maximum_size) {
    return 1;
}
