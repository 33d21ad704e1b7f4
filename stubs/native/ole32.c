/* Stand-in for OLE32.DLL on this host: CoInitializeSecurity, which the service calls once in its
 * constructor. There is no COM here, so there are no COM security settings to apply: the call
 * checks what a caller must pass and reports success (S_OK), or E_INVALIDARG.
 * CoTaskMemAlloc / CoTaskMemFree (046 Win32Imports: buffers handed to the antivirus engine) are
 * the C heap. */
#include <stddef.h>
#include <stdint.h>
#include <stdlib.h>

#define S_OK 0u
#define E_INVALIDARG 0x80070057u
#define EOAC_APPID 0x8u

uint32_t CoInitializeSecurity(void *security_descriptor, int32_t auth_svc_count, void *auth_svc,
                              void *reserved1, uint32_t authn_level, uint32_t imp_level,
                              void *auth_list, uint32_t capabilities, void *reserved3)
{
    (void)auth_svc; (void)authn_level; (void)imp_level; (void)auth_list;
    if (reserved1 != NULL || reserved3 != NULL || auth_svc_count < -1)
        return E_INVALIDARG;
    /* With EOAC_APPID the first argument is the AppID GUID and may not be null. */
    if ((capabilities & EOAC_APPID) && security_descriptor == NULL)
        return E_INVALIDARG;
    return S_OK;
}

void *CoTaskMemAlloc(size_t size)
{
    return malloc(size);
}

void CoTaskMemFree(void *memory)
{
    free(memory);
}
