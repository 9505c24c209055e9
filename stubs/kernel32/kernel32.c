/*
 * Stand-in for the three kernel32.dll functions that ESTWSpurplanEditor's Program.cs calls on its
 * exit path (Program.HeapCompact): GetProcessHeap, HeapCompact and GlobalMemoryStatusEx.
 * Mono has no kernel32; the build of ESTWSpurplanEditor/ESTWSpurplanEditor.csproj compiles this
 * file into libkernel32stub.so next to the exe, and the dllmap in the exe's config
 * (ESTWSpurplanEditor/app.config) sends kernel32.dll there. The signatures follow Program.cs's
 * DllImports (the heap handle is an int there).
 */
#include <stdint.h>
#include <stdio.h>
#include <sys/sysinfo.h>
#include <unistd.h>
#ifdef __GLIBC__
#include <malloc.h>
#endif

/* Same layout as MEMORYSTATUSEX and Program.MemoryStatusEx. */
typedef struct {
    uint32_t dwLength;
    uint32_t dwMemoryLoad;
    uint64_t ullTotalPhys;
    uint64_t ullAvailPhys;
    uint64_t ullTotalPageFile;
    uint64_t ullAvailPageFile;
    uint64_t ullTotalVirtual;
    uint64_t ullAvailVirtual;
    uint64_t ullAvailExtendedVirtual;
} MEMORYSTATUSEX;

/* One process heap: any non-zero handle names it. */
int GetProcessHeap(void)
{
    return 1;
}

/* Gives free heap memory back to the system; the size of the largest free block is not known
   here, so it answers 0 (which HeapCompact also answers when there is no free block). */
unsigned int HeapCompact(int hHeap, int dwFlags)
{
    (void)hHeap;
    (void)dwFlags;
#ifdef __GLIBC__
    malloc_trim(0);
#endif
    return 0;
}

/* Fills the structure from sysinfo() and /proc/self/statm; 0 when dwLength is wrong or the
   readings fail, as GlobalMemoryStatusEx does. */
int GlobalMemoryStatusEx(MEMORYSTATUSEX *status)
{
    struct sysinfo si;
    unsigned long vmPages = 0;
    uint64_t unit, used;
    FILE *statm;

    if (status == NULL || status->dwLength != sizeof(MEMORYSTATUSEX) || sysinfo(&si) != 0)
        return 0;
    unit = si.mem_unit ? si.mem_unit : 1;
    status->ullTotalPhys = (uint64_t)si.totalram * unit;
    status->ullAvailPhys = ((uint64_t)si.freeram + si.bufferram) * unit;
    status->ullTotalPageFile = ((uint64_t)si.totalram + si.totalswap) * unit;
    status->ullAvailPageFile = ((uint64_t)si.freeram + si.bufferram + si.freeswap) * unit;
    used = status->ullTotalPhys - status->ullAvailPhys;
    status->dwMemoryLoad = status->ullTotalPhys ? (uint32_t)(used * 100 / status->ullTotalPhys) : 0;
    /* User address space: 128 TiB on 64-bit, 3 GiB on 32-bit, less what the process maps. */
    status->ullTotalVirtual = sizeof(void *) == 8 ? (uint64_t)1 << 47 : (uint64_t)3 << 30;
    statm = fopen("/proc/self/statm", "r");
    if (statm != NULL) {
        if (fscanf(statm, "%lu", &vmPages) != 1)
            vmPages = 0;
        fclose(statm);
    }
    status->ullAvailVirtual = status->ullTotalVirtual - (uint64_t)vmPages * (uint64_t)sysconf(_SC_PAGESIZE);
    status->ullAvailExtendedVirtual = 0;
    return 1;
}
