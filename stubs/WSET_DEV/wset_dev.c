/*
 * Stand-in for the native device library WSET_DEV.dll (the wireless, Bluetooth, wireless USB and
 * HSDPA switches of the machine), which is not part of this code. Built as libWSET_DEV.so, which
 * Mono loads for [DllImport("WSET_DEV.dll")]. It keeps each switch in memory, so a state that is
 * set is the state that is read back. The starting state comes from the environment variable
 * WSET_DEV, e.g. "sw=1,wlan=1,bt=1,btrad=1,vender=1,wusb=1,wusbrad=1,hsdpa=1,hsdparad=0,fail=0":
 * sw is the wireless switch (0 off, 1 on, 2 fault), the others 1 for present or on; fail=1 makes
 * every Set call fail. A changed WSET_DEV is read again at the next call. Return codes: 0 off,
 * 1 on, 2 fault, 3 ok.
 */
#include <stdlib.h>
#include <string.h>
#include <stdio.h>

enum { OFF = 0, ON = 1, FAULT = 2, OK = 3 };

static char loaded[256];
static int sw = ON, wlan = ON, bt = ON, btrad = ON, vender = 1, wusb = ON, wusbrad = ON,
           hsdpa = ON, hsdparad = ON, fail = 0;

static void load(void)
{
    const char *names[] = { "sw", "wlan", "bt", "btrad", "vender", "wusb", "wusbrad", "hsdpa", "hsdparad", "fail" };
    int *values[] = { &sw, &wlan, &bt, &btrad, &vender, &wusb, &wusbrad, &hsdpa, &hsdparad, &fail };
    const char *env = getenv("WSET_DEV");
    char name[16];
    int value, used, i;

    if (env == NULL || strcmp(env, loaded) == 0)
        return;
    strncpy(loaded, env, sizeof loaded - 1);
    while (env && sscanf(env, "%15[a-z]=%d%n", name, &value, &used) == 2) {
        for (i = 0; i < 10; i++)
            if (strcmp(name, names[i]) == 0)
                *values[i] = value;
        env += used;
        if (*env == ',')
            env++;
    }
}

static int set(int *target, int status)
{
    load();
    if (fail)
        return FAULT;
    *target = status ? ON : OFF;
    return OK;
}

/* iKey 0: the wireless switch; iKey 1: the wireless LAN radio, or FAULT when the switch is in fault. */
int GetWlanConState(int iKey)
{
    load();
    if (iKey == 0)
        return sw == ON ? ON : OFF;
    return sw == FAULT ? FAULT : wlan;
}

int SetWlanRadCon(int iStatus) { return set(&wlan, iStatus); }
int GetBtDevCon(void) { load(); return bt; }
int GetBtRadCon(void) { load(); return btrad; }
int GetBtVender(void) { load(); return vender; }
int SetBtRadCon(int iStatus) { return set(&btrad, iStatus); }
int GetWusbDevCon(void) { load(); return wusb; }
int SetWusbRadCon(int iStatus) { return set(&wusbrad, iStatus); }
int GetHsdpaDevCon(void) { load(); return hsdpa; }
int GetHsdpaRadCon(void) { load(); return hsdparad; }
int SetHsdpaRadCon(int iStatus) { return set(&hsdparad, iStatus); }

/* Posts a message to the tray-icon program; there is none here, so it is only logged. */
int PostMsg(int iDestWnd, int iMsg, int iWParam, int iLParam)
{
    fprintf(stderr, "WSET_DEV PostMsg %d %d %d %d\n", iDestWnd, iMsg, iWParam, iLParam);
    return OK;
}
