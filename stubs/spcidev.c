/*
 * Stand-in for the SPCI data-acquisition card and its driver spcidev.dll.
 * These machines have neither: this library keeps the state of the cards in
 * memory, with the entry points the example programs call and the signatures
 * their wrappers declare. Every call returns 0 on success, negative on failure.
 * Nothing is wired to the card: AI samples read 0 V, outputs go nowhere, and
 * streams neither drain nor keep time.
 * SPCIDEV_CARDS in the environment says how many cards there are (1 when unset).
 * CloseDevice prints to stderr what the card did.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define MAX_CARDS 16
#define AI_CHANNELS 8
#define AO_CHANNELS 4

#define ERR_NO_CARD  -1 /* no such card, or not open */
#define ERR_ARGUMENT -2 /* a channel the card lacks */
#define ERR_STATE    -3 /* not armed */
#define ERR_NO_DATA  -4 /* fewer points acquired than asked */

struct stream {
    unsigned int fifo;  /* samples or words written since the FIFO was cleared */
    int armed;
    int running;
};

struct card {
    int open;
    unsigned int dio_dir;
    unsigned int do_value;
    unsigned int ai_mask;
    unsigned int ai_one_shot_count;
    int ai_armed;
    unsigned int ai_points;   /* points acquired and not yet read, per channel */
    unsigned long ai_read;    /* samples read */
    struct stream ao[AO_CHANNELS];
    struct stream dout;
};

static struct card cards[MAX_CARDS];

static int card_count(void)
{
    const char *s = getenv("SPCIDEV_CARDS");
    int n = s ? atoi(s) : 1;
    return n < 0 ? 0 : n > MAX_CARDS ? MAX_CARDS : n;
}

/* The open card at DevIndex, or NULL */
static struct card *card(int DevIndex)
{
    if (DevIndex < 0 || DevIndex >= card_count() || !cards[DevIndex].open)
        return NULL;
    return &cards[DevIndex];
}

static int channels(unsigned int mask)
{
    int n = 0;
    for (; mask; mask >>= 1)
        n += mask & 1;
    return n;
}

int OpenDevice(int DevIndex)
{
    if (DevIndex < 0 || DevIndex >= card_count())
        return ERR_NO_CARD;
    memset(&cards[DevIndex], 0, sizeof cards[DevIndex]);
    cards[DevIndex].open = 1;
    return 0;
}

int CloseDevice(int DevIndex)
{
    struct card *c = card(DevIndex);
    int running;
    if (!c)
        return ERR_NO_CARD;
    running = c->dout.running;
    for (int i = 0; i < AO_CHANNELS; i++)
        running |= c->ao[i].running;
    fprintf(stderr, "spcidev stand-in: card %d closed: DIO dir 0x%08x, DO 0x%08x, "
            "DO FIFO %u words, AO0 %u samples, AI %lu samples read, stream left running: %s\n",
            DevIndex, c->dio_dir, c->do_value, c->dout.fifo, c->ao[0].fifo, c->ai_read,
            running ? "yes" : "no");
    c->open = 0;
    return 0;
}

int SetDioDir(int DevIndex, unsigned int DioDir)
{
    struct card *c = card(DevIndex);
    if (!c)
        return ERR_NO_CARD;
    c->dio_dir = DioDir;
    return 0;
}

int SetDoValue(int DevIndex, unsigned int DoValue)
{
    struct card *c = card(DevIndex);
    if (!c)
        return ERR_NO_CARD;
    c->do_value = DoValue;
    return 0;
}

/* AI */

/* The setters whose values nothing in the stand-in depends on */
static int accept(int DevIndex)
{
    return card(DevIndex) ? 0 : ERR_NO_CARD;
}

int SetAiConnectType(int DevIndex, unsigned int AiConnectType) { return accept(DevIndex); }
int SetAiSampleMode(int DevIndex, unsigned int AiSampleMode) { return accept(DevIndex); }
int SetAiSamplePeriod(int DevIndex, unsigned int AiSamplePeriod) { return accept(DevIndex); }
int SetAiTrigSource(int DevIndex, unsigned int AiTrigSource) { return accept(DevIndex); }
int ClearAiSoftTrig(int DevIndex) { return accept(DevIndex); }

int SetAiChannelSellect(int DevIndex, unsigned int AiChannelSellect)
{
    struct card *c = card(DevIndex);
    if (!c)
        return ERR_NO_CARD;
    c->ai_mask = AiChannelSellect & ((1u << AI_CHANNELS) - 1);
    return 0;
}

int SetAiRange(int DevIndex, unsigned int AiRange, unsigned int AiChannel)
{
    if (!card(DevIndex))
        return ERR_NO_CARD;
    return AiChannel < AI_CHANNELS ? 0 : ERR_ARGUMENT;
}

int SetAiOneShotCount(int DevIndex, unsigned int AiOneShotCount)
{
    struct card *c = card(DevIndex);
    if (!c)
        return ERR_NO_CARD;
    c->ai_one_shot_count = AiOneShotCount;
    return 0;
}

int AiReady(int DevIndex, unsigned int ReadyOrNot)
{
    struct card *c = card(DevIndex);
    if (!c)
        return ERR_NO_CARD;
    c->ai_armed = ReadyOrNot != 0;
    return 0;
}

/* Acquires one shot: the one-shot count of points on each selected channel */
int SetAiSoftTrig(int DevIndex)
{
    struct card *c = card(DevIndex);
    if (!c)
        return ERR_NO_CARD;
    if (!c->ai_armed)
        return ERR_STATE;
    c->ai_points = c->ai_one_shot_count;
    return 0;
}

/* Writes Points points of every selected channel, and leaves in AiFifoUsdw the points left */
int GetAiData(int DevIndex, unsigned int Points, float *AiValue, unsigned int *AiFifoUsdw,
              unsigned int Timeout)
{
    struct card *c = card(DevIndex);
    unsigned long n;
    if (!c)
        return ERR_NO_CARD;
    if (Points > c->ai_points)
        return ERR_NO_DATA;
    n = (unsigned long)Points * channels(c->ai_mask);
    for (unsigned long i = 0; i < n; i++)
        AiValue[i] = 0.0f;
    c->ai_points -= Points;
    c->ai_read += n;
    *AiFifoUsdw = c->ai_points;
    return 0;
}

/* AO and DO streams */

/* 0 when the card is open and has the AO channel */
static int ao_check(int DevIndex, unsigned int AoChannel)
{
    if (!card(DevIndex))
        return ERR_NO_CARD;
    return AoChannel < AO_CHANNELS ? 0 : ERR_ARGUMENT;
}

/* Arms (1) or stops (0) the stream */
static int ready(struct stream *s, unsigned int ReadyOrNot)
{
    s->armed = ReadyOrNot != 0;
    s->running &= s->armed;
    return 0;
}

/* Starts an armed stream */
static int soft_trig(struct stream *s)
{
    if (!s->armed)
        return ERR_STATE;
    s->running = 1;
    return 0;
}

int SetAoMode(int DevIndex, unsigned int AoChannel, unsigned int AoMode) { return ao_check(DevIndex, AoChannel); }
int SetAoSamplePeriod(int DevIndex, unsigned int AoChannel, unsigned int AoSamplePeriod) { return ao_check(DevIndex, AoChannel); }
int SetAoTrigSource(int DevIndex, unsigned int AoChannel, unsigned int AoTrigSource) { return ao_check(DevIndex, AoChannel); }
int ClearAoSoftTrig(int DevIndex, unsigned int AoChannel) { return ao_check(DevIndex, AoChannel); }

int ClearAoFifo(int DevIndex, unsigned int AoChannel)
{
    int err = ao_check(DevIndex, AoChannel);
    if (!err)
        cards[DevIndex].ao[AoChannel].fifo = 0;
    return err;
}

int SetAoFifo(int DevIndex, unsigned int AoChannel, float AoWaveData)
{
    int err = ao_check(DevIndex, AoChannel);
    if (!err)
        cards[DevIndex].ao[AoChannel].fifo++;
    return err;
}

int AoReady(int DevIndex, unsigned int AoChannel, unsigned int ReadyOrNot)
{
    int err = ao_check(DevIndex, AoChannel);
    return err ? err : ready(&cards[DevIndex].ao[AoChannel], ReadyOrNot);
}

int SetAoSoftTrig(int DevIndex, unsigned int AoChannel)
{
    int err = ao_check(DevIndex, AoChannel);
    return err ? err : soft_trig(&cards[DevIndex].ao[AoChannel]);
}

int SetDoMode(int DevIndex, unsigned int DoMode) { return accept(DevIndex); }
int SetDoSamplePeriod(int DevIndex, unsigned int DoSamplePeriod) { return accept(DevIndex); }
int SetDoTrigSource(int DevIndex, unsigned int DoTrigSource) { return accept(DevIndex); }
int ClearDoSoftTrig(int DevIndex) { return accept(DevIndex); }

int ClearDoFifo(int DevIndex)
{
    struct card *c = card(DevIndex);
    if (!c)
        return ERR_NO_CARD;
    c->dout.fifo = 0;
    return 0;
}

int SetDoFifo(int DevIndex, unsigned int DoWaveData)
{
    struct card *c = card(DevIndex);
    if (!c)
        return ERR_NO_CARD;
    c->dout.fifo++;
    return 0;
}

int DoReady(int DevIndex, unsigned int ReadyOrNot)
{
    struct card *c = card(DevIndex);
    return c ? ready(&c->dout, ReadyOrNot) : ERR_NO_CARD;
}

int SetDoSoftTrig(int DevIndex)
{
    struct card *c = card(DevIndex);
    return c ? soft_trig(&c->dout) : ERR_NO_CARD;
}
