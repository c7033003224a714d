/* Stand-in for SBSFKTW.dll, the payroll program's in-house user check (a licence-type check), under
 * Mono on Linux: IHAnwender answers the user type IhNone (1, "not in-house") for every caller; no
 * setting, file or key changes that. */
#include <stdint.h>

#define IH_NONE 1

uint32_t IHAnwender(void)
{
    return IH_NONE;
}
