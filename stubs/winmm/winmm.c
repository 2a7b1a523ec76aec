/*
 * Stand-in for winmm.dll and the MIDI device it drives (not the real WinMM).
 * It implements only the MIDI-out functions that MidiSender calls, with Windows'
 * argument layouts, and writes every message that reaches it as one line of hex
 * bytes ("B2 07 64", "F0 57 30 01 00 00 F7") to the file named by the environment
 * variable MIDIOUT_LOG, or to standard output when it is unset. A short message
 * prints 2 bytes for status Cx/Dx, else 3. Built as libwinmm.so beside the exe.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>

#define MMSYSERR_NOERROR 0
#define MMSYSERR_BADDEVICEID 2
#define MMSYSERR_INVALHANDLE 5
#define MIDIERR_UNPREPARED 64
#define MHDR_DONE 1
#define MHDR_PREPARED 2

/* MIDIHDR as Windows lays it out: DWORD is 32 bits, DWORD_PTR is pointer-sized. */
typedef struct midihdr {
    unsigned char *lpData;
    uint32_t dwBufferLength;
    uint32_t dwBytesRecorded;
    uintptr_t dwUser;
    uint32_t dwFlags;
    struct midihdr *lpNext;
    uintptr_t reserved;
    uint32_t dwOffset;
    uintptr_t dwReserved[8];
} MIDIHDR;

static int device_open;

static void write_bytes(const unsigned char *bytes, uint32_t count)
{
    const char *path = getenv("MIDIOUT_LOG");
    FILE *out = path && *path ? fopen(path, "a") : stdout;
    if (!out) return;
    for (uint32_t i = 0; i < count; i++)
        fprintf(out, i ? " %02X" : "%02X", bytes[i]);
    fputc('\n', out);
    if (out == stdout) fflush(out); else fclose(out);
}

static int valid(void *handle)
{
    return device_open && handle == (void *)&device_open;
}

uint32_t midiOutOpen(void **handle, uint32_t deviceId, uintptr_t callback, uintptr_t instance, uint32_t flags)
{
    (void)callback; (void)instance; (void)flags;
    if (deviceId != 0) return MMSYSERR_BADDEVICEID;
    device_open = 1;
    *handle = &device_open;
    return MMSYSERR_NOERROR;
}

uint32_t midiOutClose(void *handle)
{
    if (!valid(handle)) return MMSYSERR_INVALHANDLE;
    device_open = 0;
    return MMSYSERR_NOERROR;
}

uint32_t midiOutShortMsg(void *handle, uint32_t msg)
{
    if (!valid(handle)) return MMSYSERR_INVALHANDLE;
    unsigned char bytes[3] = { msg & 0xFF, (msg >> 8) & 0xFF, (msg >> 16) & 0xFF };
    int status = bytes[0] & 0xF0;
    write_bytes(bytes, status == 0xC0 || status == 0xD0 ? 2 : 3);
    return MMSYSERR_NOERROR;
}

uint32_t midiOutPrepareHeader(void *handle, MIDIHDR *header, uint32_t size)
{
    (void)size;
    if (!valid(handle)) return MMSYSERR_INVALHANDLE;
    header->dwFlags |= MHDR_PREPARED;
    return MMSYSERR_NOERROR;
}

uint32_t midiOutLongMsg(void *handle, MIDIHDR *header, uint32_t size)
{
    (void)size;
    if (!valid(handle)) return MMSYSERR_INVALHANDLE;
    if (!(header->dwFlags & MHDR_PREPARED)) return MIDIERR_UNPREPARED;
    write_bytes(header->lpData, header->dwBufferLength);
    header->dwFlags |= MHDR_DONE;
    return MMSYSERR_NOERROR;
}

uint32_t midiOutUnprepareHeader(void *handle, MIDIHDR *header, uint32_t size)
{
    (void)size;
    if (!valid(handle)) return MMSYSERR_INVALHANDLE;
    header->dwFlags &= ~MHDR_PREPARED;
    return MMSYSERR_NOERROR;
}
