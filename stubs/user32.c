/* Stand-in for the Windows user32 library under Mono on Linux, where the Windows
   desktop is not there: only the functions that the project's code calls.
   There is no keyboard or mouse, so the last input is the moment this library was loaded. */
#include <stdint.h>
#include <time.h>

struct last_input_info {
    uint32_t size;
    uint32_t last_input_time;
};

static uint32_t loaded_ticks;

/* Milliseconds on the clock of Mono's Environment.TickCount. */
static uint32_t tick_count(void) {
    struct timespec now;
    clock_gettime(CLOCK_MONOTONIC, &now);
    return (uint32_t)((uint64_t)now.tv_sec * 1000 + now.tv_nsec / 1000000);
}

__attribute__((constructor)) static void on_load(void) {
    loaded_ticks = tick_count();
}

int GetLastInputInfo(struct last_input_info *info) {
    info->last_input_time = loaded_ticks;
    return 1;
}

/* No window style to change: the message is taken and answered with 0. */
uint32_t SendMessage(void *window_handle, uint32_t message, uint32_t w_param, uint32_t l_param) {
    return 0;
}
