/* Stand-in for the Windows debug helper (dbghelp.dll): there is no Windows process to dump here, so no
   crash dump is written. */
int MiniDumpWriteDump(void *process, unsigned int processId, void *file, int dumpType, void *exceptionParam, void *userStreamParam, void *callbackParam)
{
    return 0;
}
