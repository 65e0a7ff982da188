/* Stand-in for HNHISBridge.dll, the insurer's native bridge that 202 (Ins.GALRETIA.Gui) calls to reach the
 * insurance front machine. The bridge and the front machine are not here: Initialize reports failure (-1),
 * CreateInstace hands out no handle (0, which the callers treat as invalid) and every data-set call fails.
 * Built on Linux into bin/libHNHISBridge.so with the soname HNHISBridge.dll: 202 clsYBPublic loads it from the program
 * directory, and Mono then resolves DllImport("HNHISBridge.dll") to it. */
#include <stdint.h>
#include <string.h>

static const char *s_strMessage = "HNHISBridge: insurer front machine not connected";

static int32_t s_intCopyMessage(char *p_strBuffer, int32_t p_intMax)
{
    if (p_strBuffer != NULL && p_intMax > 0)
    {
        strncpy(p_strBuffer, s_strMessage, (size_t)p_intMax - 1);
        p_strBuffer[p_intMax - 1] = '\0';
    }
    return -1;
}

int32_t Initialize(const char *svrIP, const char *hsBH, const char *odbcName, int16_t svrPort,
                   const char *dbName, const char *username, const char *passwd) { return -1; }
int32_t Release(void) { return 0; }
void *CreateInstace(void) { return NULL; }
int32_t SetParam(void *h, const char *paramName, const char *paramValue) { return -1; }
int32_t InsertDataSet(void *h) { return -1; }
int32_t InsertRow(void *h) { return -1; }
int32_t SetField(void *h, const char *fieldName, const char *fieldValue) { return -1; }
int32_t EndRow(void *h, int32_t rowID) { return -1; }
int32_t EndDataSet(void *h, const char *name) { return -1; }
int32_t RunInstance(void *h) { return -1; }
int32_t GetParam(void *h, const char *paramName, char *paramValue, int32_t nMax) { return s_intCopyMessage(paramValue, nMax); }
int32_t LocateDataSet(void *h, const char *name) { return -1; }
int32_t GetRowSize(void *h) { return 0; }
int32_t NextRow(void *h) { return -1; }
int32_t GetCurrentRow(void *h) { return -1; }
int32_t GetColSize(void *h) { return 0; }
int32_t GetFieldValue(void *h, const char *name, char *value, int32_t nMax) { return s_intCopyMessage(value, nMax); }
int32_t DestroyInstance(void *h) { return 0; }
int32_t GetSysMessage(void *h, char *pMessage, int32_t nMax) { s_intCopyMessage(pMessage, nMax); return 0; }
