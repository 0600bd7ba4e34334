/* Stand-in for the C runtime DLL VCRUNTIME140.dll: the operator delete that the driver calls,
   built by gcc into libVCRUNTIME140.so. */
#include <stdlib.h>

void delete(void *p)
{
	free(p);
}
