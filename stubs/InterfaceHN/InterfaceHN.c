/* Stand-in for InterfaceHN.dll, the railway insurer's native client library that 186 (Ins.GZYB.Gui, 铁路医保) calls to reach
 * the railway insurance centre. The library and the centre are not here: newinterface hands out one opaque handle (1, which
 * the callers' ToInt32 check accepts), init and every exchange (start, put, run, the result-set calls) fail (-1), getmessage
 * says that the centre is not connected, and the row count is 0.
 * Built on Linux into bin/libInterfaceHN.so with the soname InterfaceHN.dll: 186 clsCtl_NewGZRailwayUtil loads it from the
 * program directory, and Mono then resolves DllImport("InterfaceHN.dll") to it. */
#include <stdint.h>
#include <string.h>

static const char *s_strMessage = "InterfaceHN: railway insurance centre not connected";

void *newinterface(void) { return (void *)1; }
void destoryinterface(void *pint) { }
int32_t init(void *pint, const char *addr, int32_t port, const char *servlet) { return -1; }
int32_t start(void *pint, const char *funcid) { return -1; }
int32_t put(void *pint, int32_t row, const char *pname, const char *pvalue) { return -1; }
int32_t run(void *pint) { return -1; }
int32_t setresultset(void *pint, const char *resultname) { return -1; }
int32_t firstrow(void *pint) { return -1; }
int32_t nextrow(void *pint) { return -1; }
int32_t prevrow(void *pint) { return -1; }
int32_t lastrow(void *pint) { return -1; }
int32_t getbyname(void *pint, const char *pname, char *pvalue) { if (pvalue != NULL) pvalue[0] = '\0'; return -1; }
int32_t getmessage(void *pint, char *msg) { if (msg != NULL) strcpy(msg, s_strMessage); return 0; }
int32_t getrowcount(void *pint) { return 0; }
int32_t set_ic_commport(void *pint, int32_t commport) { return -1; }
int32_t setdebug(void *pint, int32_t flag, const char *direct) { return 0; }
