/* Stand-in for the CUDA renderer: a plain CPU renderer that computes the picture from the Flame
   it is given. Each batch plays the chaos game for about one sample a pixel with each
   transform's affine part, linear weight, post transform and colour; no other variation is
   computed. The frame is tone-mapped by log density into 4 bytes a pixel, r g b a, top row
   first. The structs mirror the program's C# layouts of Flame, xForm and rgba. */
#include <math.h>
#include <stdint.h>
#include <stdlib.h>

typedef struct { float a, b, c, d, e, f; } affineTransform;

typedef struct
{
    float a, b, c, d, e, f;
    float weight, color, symmetry, linear;
    float otherVariations[95];
    affineTransform post;
} xForm;

typedef struct { float r, g, b, a; } rgba;

typedef struct
{
    int numTrans;
    xForm *trans;
    void *transUnanimated;
    int paletteSize;
    rgba *palette;
    float batches;
    float centerX, centerY, extentX, extentY;
} Flame;

/* Per pixel: summed r, g, b and the number of samples. */
static float *histogram;
static int width, height;
static float pointX, pointY, pointColor;
static uint64_t randomState = 88172645463325252ULL;

static float nextRandom(void)
{
    randomState ^= randomState << 13;
    randomState ^= randomState >> 7;
    randomState ^= randomState << 17;
    return (float)(randomState >> 40) / (float)(1 << 24);
}

void cuStartCuda(unsigned int hwnd, int x, int y)
{
    (void)hwnd;
    free(histogram);
    width = x;
    height = y;
    histogram = calloc((size_t)x * y * 4, sizeof(float));
}

void cuStopCuda(void)
{
    free(histogram);
    histogram = NULL;
}

void cuStartBatch(Flame *flame)
{
    (void)flame;
    pointX = nextRandom() * 2 - 1;
    pointY = nextRandom() * 2 - 1;
    pointColor = nextRandom();
}

void cuStartFrame(Flame *flame)
{
    (void)flame;
    for (size_t i = 0; i < (size_t)width * height * 4; i++)
        histogram[i] = 0;
}

void cuRenderBatch(Flame *flame)
{
    float totalWeight = 0;
    for (int t = 0; t < flame->numTrans; t++)
        totalWeight += flame->trans[t].weight;
    if (totalWeight <= 0 || flame->paletteSize <= 0)
        return;
    float left = flame->centerX - flame->extentX / 2, top = flame->centerY - flame->extentY / 2;
    long samples = (long)width * height;
    for (long i = -20; i < samples; i++)
    {
        float pick = nextRandom() * totalWeight;
        int t = 0;
        while (t < flame->numTrans - 1 && pick >= flame->trans[t].weight)
            pick -= flame->trans[t++].weight;
        const xForm *xf = &flame->trans[t];
        float x = xf->linear * (xf->a * pointX + xf->b * pointY + xf->c);
        float y = xf->linear * (xf->d * pointX + xf->e * pointY + xf->f);
        pointX = xf->post.a * x + xf->post.b * y + xf->post.c;
        pointY = xf->post.d * x + xf->post.e * y + xf->post.f;
        pointColor = (pointColor + xf->color) / 2;
        if (!isfinite(pointX) || !isfinite(pointY))
        {
            pointX = nextRandom() * 2 - 1;
            pointY = nextRandom() * 2 - 1;
            continue;
        }
        int column = (int)floorf((pointX - left) / flame->extentX * width);
        int row = (int)floorf((pointY - top) / flame->extentY * height);
        /* The first iterations only bring the point onto the attractor. */
        if (i < 0 || column < 0 || column >= width || row < 0 || row >= height)
            continue;
        int entry = (int)(pointColor * (flame->paletteSize - 1) + 0.5f);
        entry = entry < 0 ? 0 : entry >= flame->paletteSize ? flame->paletteSize - 1 : entry;
        float *cell = histogram + ((size_t)row * width + column) * 4;
        cell[0] += flame->palette[entry].r;
        cell[1] += flame->palette[entry].g;
        cell[2] += flame->palette[entry].b;
        cell[3] += 1;
    }
}

void cuFinishFrame(Flame *flame, void *image)
{
    (void)flame;
    unsigned char *pixels = image;
    float densest = 0;
    for (size_t i = 0; i < (size_t)width * height; i++)
        densest = histogram[i * 4 + 3] > densest ? histogram[i * 4 + 3] : densest;
    for (size_t i = 0; i < (size_t)width * height; i++)
    {
        float *cell = histogram + i * 4;
        float brightness = cell[3] > 0 ? logf(1 + cell[3]) / logf(1 + densest) / cell[3] : 0;
        for (int channel = 0; channel < 3; channel++)
            pixels[i * 4 + channel] = (unsigned char)fminf(255, cell[channel] * brightness * 255);
        pixels[i * 4 + 3] = 255;
    }
}
