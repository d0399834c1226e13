/* Stand-in for the Windows print spooler (winspool.drv), which this machine does not have: it knows no
   printer, so a printer's driver settings can't be opened. */
#include <stdint.h>

int OpenPrinterW(const uint16_t *name, void **printer, void *defaults)
{
    *printer = 0;
    return 0;
}

int ClosePrinter(void *printer)
{
    return 1;
}

int DocumentPropertiesW(void *hwnd, void *printer, const uint16_t *device, void *output, void *input, int mode)
{
    return -1;
}
