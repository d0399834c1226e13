/* Stand-in for GARNOVOProductClient.dll, the usage-statistics and registration client of the vendor
   (005 Syromex.GARNOVO.ProductClient). It sends nothing: the local registration record that the
   editor hands it on registering or unregistering is taken and not kept. */
#include <stdint.h>

int CBSHPLocalRegister(const uint16_t *email, const uint16_t *regCode)
{
    (void)email;
    (void)regCode;
    return 0;
}
