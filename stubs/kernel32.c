/*
 * Stand-in for the three kernel32.dll calls of SATGenerico (LoadLibrary, GetProcAddress and
 * FreeLibrary), over dlopen, dlsym and dlclose. Windows is not here; Mono resolves kernel32.dll
 * inside its own process, so the built library is loaded with LD_PRELOAD.
 */
#include <dlfcn.h>

void *LoadLibrary(const char *nome)
{
    return dlopen(nome, RTLD_NOW | RTLD_LOCAL);
}

void *GetProcAddress(void *modulo, const char *funcao)
{
    return modulo ? dlsym(modulo, funcao) : 0;
}

int FreeLibrary(void *modulo)
{
    return dlclose(modulo) == 0;
}
