/* Stands in for the object detector library that part 003 (AlvaLix) drives through
 * wisedet_alg_create/init/setSensitivity/addSample/istraied/exportModel_bstr. It keeps what each
 * handle was given (sensitivity, sample boxes) and writes it out as a plain model file; it detects
 * nothing. A handle counts as trained once it holds a positive sample. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define WISEDET_OK 0
#define WISEDET_ERR (-1)
#define WISEDET_MAGIC 0x57444554u

typedef struct {
    unsigned int magic;
    int initialised;
    unsigned int sensitivity;
    int trained;
    int count;
    int capacity;
    int (*boxes)[5]; /* x, y, width, height, label (1 positive, -1 negative) */
} wisedet_alg;

static wisedet_alg *handle_of(void *p)
{
    wisedet_alg *alg = (wisedet_alg *)p;
    return (alg != NULL && alg->magic == WISEDET_MAGIC) ? alg : NULL;
}

int wisedet_alg_create(void **pAlg)
{
    wisedet_alg *alg;
    if (pAlg == NULL)
        return WISEDET_ERR;
    alg = (wisedet_alg *)calloc(1, sizeof(wisedet_alg));
    if (alg == NULL)
        return WISEDET_ERR;
    alg->magic = WISEDET_MAGIC;
    *pAlg = alg;
    return WISEDET_OK;
}

/* Brings a handle to its untrained starting state. */
int wisedet_alg_init(void *p)
{
    wisedet_alg *alg = handle_of(p);
    if (alg == NULL)
        return WISEDET_ERR;
    alg->initialised = 1;
    alg->sensitivity = 50;
    alg->trained = 0;
    alg->count = 0;
    return WISEDET_OK;
}

/* Adds one marked box of the image being learned. */
int wisedet_alg_addSample(void *p, int x, int y, int width, int height, int label)
{
    wisedet_alg *alg = handle_of(p);
    if (alg == NULL || !alg->initialised || width <= 0 || height <= 0 || (label != 1 && label != -1))
        return WISEDET_ERR;
    if (alg->count == alg->capacity) {
        int capacity = alg->capacity ? alg->capacity * 2 : 16;
        void *boxes = realloc(alg->boxes, sizeof(*alg->boxes) * capacity);
        if (boxes == NULL)
            return WISEDET_ERR;
        alg->boxes = boxes;
        alg->capacity = capacity;
    }
    alg->boxes[alg->count][0] = x;
    alg->boxes[alg->count][1] = y;
    alg->boxes[alg->count][2] = width;
    alg->boxes[alg->count][3] = height;
    alg->boxes[alg->count][4] = label;
    alg->count++;
    if (label == 1)
        alg->trained = 1;
    return WISEDET_OK;
}

/* Sensitivity runs from 1 to 100; other values are refused and leave the handle as it was. */
int wisedet_alg_setSensitivity(void *p, unsigned int sensitivity)
{
    wisedet_alg *alg = handle_of(p);
    if (alg == NULL || !alg->initialised || sensitivity < 1 || sensitivity > 100)
        return WISEDET_ERR;
    alg->sensitivity = sensitivity;
    return WISEDET_OK;
}

/* Returns 0 and sets *bTrained (a 4-byte boolean) to whether the handle holds a trained model. */
unsigned long long wisedet_alg_istraied(void *p, int *bTrained)
{
    wisedet_alg *alg = handle_of(p);
    if (bTrained != NULL)
        *bTrained = (alg != NULL && alg->trained) ? 1 : 0;
    return alg == NULL ? (unsigned long long)WISEDET_ERR : WISEDET_OK;
}

/* Writes the handle's model to path. The caller builds paths with '\' separators, so they are
 * turned into '/' on this platform. */
int wisedet_alg_exportModel_bstr(void *p, const char *path)
{
    wisedet_alg *alg = handle_of(p);
    char *local;
    FILE *f;
    size_t i;
    if (alg == NULL || !alg->initialised || path == NULL || path[0] == '\0')
        return WISEDET_ERR;
    local = strdup(path);
    if (local == NULL)
        return WISEDET_ERR;
    for (i = 0; local[i] != '\0'; i++)
        if (local[i] == '\\')
            local[i] = '/';
    f = fopen(local, "w");
    free(local);
    if (f == NULL)
        return WISEDET_ERR;
    fprintf(f, "wisedet-model 1\nsensitivity %u\ntrained %d\nsamples %d\n", alg->sensitivity, alg->trained, alg->count);
    for (i = 0; i < (size_t)alg->count; i++)
        fprintf(f, "box %d %d %d %d %d\n", alg->boxes[i][0], alg->boxes[i][1], alg->boxes[i][2], alg->boxes[i][3], alg->boxes[i][4]);
    return fclose(f) == 0 ? WISEDET_OK : WISEDET_ERR;
}
