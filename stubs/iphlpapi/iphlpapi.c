/* Stand-in for Windows' Iphlpapi.dll SendARP under Mono on Linux: it looks the destination up in the
   kernel's ARP table (/proc/net/arp) instead of sending an ARP request. Wykq.dll.config maps
   Iphlpapi.dll here and Ws2_32.dll's inet_addr to libc's. */
#include <stdio.h>
#include <string.h>
#include <arpa/inet.h>

#define ERROR_GEN_FAILURE 31

int SendARP(unsigned int dest, unsigned int src, unsigned char *mac, unsigned int *len)
{
    char line[256], ip[64], hw[64];
    unsigned int type, flags, b[6];
    FILE *arp = fopen("/proc/net/arp", "r");
    if (!arp) return ERROR_GEN_FAILURE;
    fgets(line, sizeof line, arp); /* header */
    while (fgets(line, sizeof line, arp)) {
        if (sscanf(line, "%63s 0x%x 0x%x %63s", ip, &type, &flags, hw) != 4) continue;
        if (inet_addr(ip) != dest || !(flags & 2) || *len < 6) continue;
        if (sscanf(hw, "%x:%x:%x:%x:%x:%x", &b[0], &b[1], &b[2], &b[3], &b[4], &b[5]) != 6) continue;
        for (int i = 0; i < 6; i++) mac[i] = (unsigned char)b[i];
        *len = 6;
        fclose(arp);
        return 0;
    }
    fclose(arp);
    return ERROR_GEN_FAILURE;
}
