// flameAnimation, which InitFlameAnimation fills, is the same 111-float transform record as xForm.
global using flameAnimation = xForm;

/// <summary>
/// One transform of a flame, 111 floats (444 bytes): the affine part a b c d e f, the fields that
/// extractXform reads, in its order, and the post transform. CudaRenderer reads the same layout.
/// </summary>
internal struct xForm
{
    public float a, b, c, d, e, f;
    public float weight, color, symmetry, linear, sinusoidal, spherical, swirl, horseshoe, polar;
    public float handkerchief, heart, disc, spiral, hyperbolic, diamond, ex, julia, bent, waves;
    public float fisheye, popcorn, exponential, power, cosine, rings, fan, blob, blob_high;
    public float blob_low, blob_waves, pdj, pdj_a, pdj_b, pdj_c, pdj_d, fan2, fan2_x, fan2_y;
    public float rings2, rings2_val, eyefish, bubble, cylinder, perspective, perspective_angle;
    public float perspective_dist, noise, julian, julian_power, julian_dist, juliascope;
    public float juliascope_power, juliascope_dist, blur, gaussian_blur, radial_blur;
    public float radial_blur_angle, pie, pie_slices, pie_rotation, pie_thickness, ngon, ngon_sides;
    public float ngon_power, ngon_circle, ngon_corners, curl, curl_c1, curl_c2, rectangles;
    public float rectangles_x, rectangles_y, arch, tangent, square, rays, blade, secant, twintrian;
    public float cross, disc2, disc2_rot, disc2_twist, super_shape, super_shape_m, super_shape_n1;
    public float super_shape_n2, super_shape_n3, super_shape_holes, super_shape_rnd, flower;
    public float flower_holes, flower_petals, conic, conic_holes, conic_eccentricity, parabola;
    public float parabola_height, parabola_width;
    public affineTransform post;
}

internal struct affineTransform
{
    public float a, b, c, d, e, f;
}

/// <summary>
/// The linear part of a transform as the file gives it, before any animation.
/// </summary>
internal struct unAnimatedxForm
{
    public float a, b, d, e;
}

internal struct rgba
{
    public float r, g, b, a;
}

/// <summary>
/// A flame as InitFlame and the loader set it up: its transforms, its palette, its batch count and
/// its view (centre and extent in flame units). CudaRenderer reads the same layout.
/// </summary>
internal unsafe struct Flame
{
    public int numTrans;
    public xForm* trans;
    public unAnimatedxForm* transUnanimated;
    public int paletteSize;
    public rgba* palette;
    public float batches;
    public float centerX, centerY, extentX, extentY;
}

internal unsafe struct flameParameterList
{
    public Flame* flame;
}

internal unsafe struct XvidEncoder
{
    public IAVIFile* pGroutput;
    public IAVIStream* psGrab;
    public void* handle;
}

internal struct tagRECT
{
    public int left, top, right, bottom;
}

// Opaque Windows and C runtime types, used only through pointers.
internal struct IAVIFile { }
internal struct IAVIStream { }
internal struct _AVISTREAMINFOA { }
internal struct _iobuf { }
internal struct _GUID { }
internal struct HWND__ { }
internal struct HINSTANCE__ { }
