/* Stand-in for DALTETECFktw.dll, the payroll program's thread synchronisation, under Mono on Linux:
 * CSharpThreadSync runs the function handed to it at once on the calling thread (there is no host
 * main loop to hand it to), passing the calling thread's id and the main thread's id. */
#include <stdint.h>
#include <sys/syscall.h>
#include <unistd.h>

typedef void (*TFuncSyncKern)(uint32_t thrId, uint32_t thrIdMain);

void CSharpThreadSync(TFuncSyncKern afunc)
{
    /* on Linux the main thread's id is the process id */
    afunc((uint32_t)syscall(SYS_gettid), (uint32_t)getpid());
}
