/* Stand-in for the licence libraries reg\RegKern.dll and reg\VFsCheck.dll, which cannot be had.
 * It always refuses: no registration succeeds, the product is never found registered, and no
 * activation passes. Built twice, as libRegKern.so and libVFsCheck.so, and mapped to those
 * names by the dllmap entries in App.config. */
#include <stdint.h>

/* Program.productState.Instant: not registered. */
int QueryRegisterEx(int *day, int productId, int type, int version)
{
    if (day)
        *day = 0;
    return 0;
}

int RegisterProductEx(int productId, int type, int version, const char *guid, const char *userName,
                      const char *companyName, const char *serialNumber, int checkSn)
{
    return 0;
}

/* A failure status: its top byte is not 0xFF. */
int VFsActivateEx(const uint16_t *productName, int type, int version, int language,
                  const uint16_t *serialNumber, int checkSn)
{
    return (int)0x80000001u;
}
