internal partial class Module1
{
    /// <summary>
    /// Blocks the calling thread for the given number of milliseconds. Every kernel32, user32 and
    /// avifil32 import here is declared StdCall, and every msvcrt, xvidcore and CudaRenderer import
    /// is declared Cdecl. On 32-bit x86, declaring the wrong convention would leave the stack
    /// unbalanced after each call.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("kernel32", EntryPoint="Sleep", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public extern static void Sleep(uint p0);

    [System.Runtime.InteropServices.DllImport("msvcrt", EntryPoint="malloc", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void* @new(uint p0);

    [System.Runtime.InteropServices.DllImport("msvcrt", EntryPoint="free", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void delete(void* p0);

    /// <summary>
    /// Double-precision sine of an angle in radians. The float overload sin(float) further down
    /// funnels into this import through sinf.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", EntryPoint="sin", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public extern static double sin(double p0);

    /// <summary>
    /// Double-precision cosine in radians. The float overload cos(float) reaches it through cosf.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", EntryPoint="cos", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public extern static double cos(double p0);

    /// <summary>
    /// Double-precision square root. A negative argument gives NaN, and that NaN passes unchanged
    /// through the float wrappers below.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", EntryPoint="sqrt", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public extern static double sqrt(double p0);

    /// <summary>
    /// Takes y first, then x, and returns an angle in radians between -π and π. For example,
    /// atan2(1, -1) is about 2.356. atan2f and atan2(float, float) keep the same argument order.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", EntryPoint="atan2", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public extern static double atan2(double p0, double p1);

    /// <summary>
    /// Writes the width by height image (4 bytes per pixel, r g b a, top row first) to path as a
    /// PNG file. Returns 0.
    /// </summary>
    public static unsafe int exportImageToPNG(char* path, int width, int height, byte* image)
    {
        // The using block disposes the GDI+ bitmap even when Save throws. Format32bppArgb keeps
        // the alpha byte from the source. System.Drawing throws ArgumentException when width or
        // height is not positive.
        using (var bitmap = new System.Drawing.Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format32bppArgb))
        {
            // Walks the pixels in row-major order, one index per pixel. The bound width * height
            // is computed in int.
            for (int i = 0; i < width * height; i += 1)
            {
                // Each pixel occupies four bytes, so pixel i starts at byte i * 4. For example, i
                // = 5 starts at byte 20.
                byte* pixel = image + i * 4;
                // Column is i % width and row is i / width. With width 4 and i = 5 that is column
                // 1, row 1. The source bytes are r, g, b, a, but FromArgb takes alpha first, so
                // pixel[3] moves to the front.
                bitmap.SetPixel(i % width, i / width, System.Drawing.Color.FromArgb(pixel[3], pixel[0], pixel[1], pixel[2]));
            }
            // new string(char*) reads the path as a NUL-terminated UTF-16 string. ImageFormat.Png
            // fixes the encoding whatever extension the path has.
            bitmap.Save(new string(path), System.Drawing.Imaging.ImageFormat.Png);
        }
        // The result is 0 on every path that returns. A failing Save leaves through an exception
        // instead of a return code.
        return 0;
    }

    /// <summary>
    /// ANSI variant that adds a stream to an open AVI file. The new IAVIStream pointer is written
    /// through p1. The result is an HRESULT, with zero meaning success.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("avifil32", EntryPoint="AVIFileCreateStreamA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern int AVIFileCreateStreamA(IAVIFile* p0, IAVIStream** p1, _AVISTREAMINFOA* p2);

    /// <summary>
    /// Closes a C runtime FILE, declared here as _iobuf. Pairs with _wfopen.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", EntryPoint="fclose", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern int fclose(_iobuf* p0);

    /// <summary>
    /// Wide variant: p1 is a char* path, passed as a raw UTF-16 pointer with no marshalling. p2
    /// holds the open mode flags and p3 an optional handler GUID. On success the file interface is
    /// written through p0.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("avifil32", EntryPoint="AVIFileOpenW", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern int AVIFileOpenW(IAVIFile** p0, char* p1, uint p2, _GUID* p3);

    /// <summary>
    /// Shares a shape with xvid_encore and xvid_plugin_single: a handle, an integer operation code
    /// and two untyped blocks. The operation code decides how the void pointers are read.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("xvidcore", EntryPoint="xvid_global", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern int xvid_global(void* p0, int p1, void* p2, void* p3);

    /// <summary>
    /// Starts the renderer with a leading uint plus a width and a height. StartCuda forwards a
    /// window handle in the first slot, while RenderFrame passes 0 there.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("CudaRenderer", EntryPoint="cuStartCuda", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public extern static void cuStartCuda(uint p0, int p1, int p2);

    /// <summary>
    /// Balances one AVIFileInit. FreeXvidEncoder calls it only after releasing its stream and its
    /// file, because the AVIFile library expects interfaces to be released before exit.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("avifil32", EntryPoint="AVIFileExit", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public extern static void AVIFileExit();

    /// <summary>
    /// Plays the system sound for the given type. RenderFrame calls it once, after a frame has been
    /// exported.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("user32", EntryPoint="MessageBeep", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public extern static int MessageBeep(uint p0);

    /// <summary>
    /// Releases one reference to an AVI stream and returns the remaining count.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("avifil32", EntryPoint="AVIStreamRelease", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern uint AVIStreamRelease(IAVIStream* p0);

    /// <summary>
    /// RenderFrame calls this once per batch, between cuStartFrame and cuFinishFrame, so each flame
    /// gets as many calls as its batch loop runs.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("CudaRenderer", EntryPoint="cuRenderBatch", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void cuRenderBatch(Flame* p0);

    /// <summary>
    /// Must come before any other AVIFile call. Each call pairs with one AVIFileExit.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("avifil32", EntryPoint="AVIFileInit", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public extern static void AVIFileInit();

    [System.Runtime.InteropServices.DllImport("msvcrt", EntryPoint="memset", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void* memset(void* p0, int p1, uint p2);

    /// <summary>
    /// Same handle, operation code and two-block layout as xvid_global. The operation code governs
    /// how p2 and p3 are read.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("xvidcore", EntryPoint="xvid_plugin_single", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern int xvid_plugin_single(void* p0, int p1, void* p2, void* p3);

    /// <summary>
    /// Remainder that takes the sign of the dividend. For example, fmod(-7, 3) is -1, whereas a
    /// floored modulo would give 2.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", EntryPoint="fmod", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public extern static double fmod(double p0, double p1);

    /// <summary>
    /// Copies the finished frame into p1. RenderFrame sizes that buffer at width * 4 * height
    /// bytes, and exportImageToPNG then reads it as four bytes per pixel in r, g, b, a order.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("CudaRenderer", EntryPoint="cuFinishFrame", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void cuFinishFrame(Flame* p0, void* p1);

    /// <summary>
    /// Fills a RECT with left, top, right and bottom, in that order. Returns nonzero on success.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("user32", EntryPoint="SetRect", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern int SetRect(tagRECT* p0, int p1, int p2, int p3, int p4);

    /// <summary>
    /// ANSI variant. Text and caption are NUL-terminated sbyte strings. The result is the id of the
    /// button pressed, or 0 on failure.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("user32", EntryPoint="MessageBoxA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern int MessageBoxA(HWND__* p0, sbyte* p1, sbyte* p2, uint p3);

    /// <summary>
    /// Sets the stream format from p3 bytes at p2, for position p1. AVIFile expects the format to
    /// be set before the first AVIStreamWrite to that stream.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("avifil32", EntryPoint="AVIStreamSetFormat", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern int AVIStreamSetFormat(IAVIStream* p0, int p1, void* p2, int p3);

    /// <summary>
    /// Writes p4 bytes holding p2 samples, starting at sample p1, with flags in p5. The two int*
    /// out-parameters receive the counts of samples and bytes written.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("avifil32", EntryPoint="AVIStreamWrite", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern int AVIStreamWrite(IAVIStream* p0, int p1, int p2, void* p3, int p4, uint p5, int* p6, int* p7);

    /// <summary>
    /// Wide-character fopen: both the path and the mode are UTF-16 char* strings. It returns null
    /// on failure, and a non-null result has to be closed with fclose.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", EntryPoint="_wfopen", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern _iobuf* _wfopen(char* p0, char* p1);

    /// <summary>
    /// Releases one reference to the file interface. Once the last reference goes, the file is
    /// finished, so its streams are released first, as in FreeXvidEncoder.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("avifil32", EntryPoint="AVIFileRelease", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern uint AVIFileRelease(IAVIFile* p0);

    /// <summary>
    /// Shuts the renderer down. RenderFrame calls it on all three of its exits: abort, a null
    /// flame, and a completed frame.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("CudaRenderer", EntryPoint="cuStopCuda", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public extern static void cuStopCuda();

    /// <summary>
    /// Milliseconds since system start, as a uint that wraps about every 49.7 days. wWinMain casts
    /// it to int, so any tick value above int.MaxValue is stored as a negative number.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("kernel32", EntryPoint="GetTickCount", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public extern static uint GetTickCount();

    /// <summary>
    /// Per-encoder entry point. FreeXvidEncoder calls it with the encoder's handle, operation code
    /// 1 and no parameter blocks.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("xvidcore", EntryPoint="xvid_encore", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern int xvid_encore(void* p0, int p1, void* p2, void* p3);

    /// <summary>
    /// RenderFrame calls this once per flame, right before cuStartFrame and before its batch loop.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("CudaRenderer", EntryPoint="cuStartBatch", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void cuStartBatch(Flame* p0);

    /// <summary>
    /// Called after cuStartBatch and ahead of the first cuRenderBatch, once per RenderFrame call
    /// that gets a non-null flame.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("CudaRenderer", EntryPoint="cuStartFrame", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void cuStartFrame(Flame* p0);

    internal static unsafe Flame* InitFlame(Flame* flame, int numTrans, int paletteSize)
    { 
        flame->numTrans = numTrans;
        // The bound 9673349 is the largest count whose product with 444 still fits in a uint:
        // 9673349 * 444 = 4294966956. For example, numTrans = 3 asks for 1332 bytes. A larger
        // count, or any negative count (which the uint cast turns into a huge value), requests the
        // size (uint)(-1) = 4294967295 instead of a wrapped-around small product.
        flame->trans = (xForm*)global::Module1.@new(
            (uint)(
                ((uint)numTrans <= 9673349) ? numTrans * 444 : (-1)
            ));
        // Same guard with a 16-byte element: 268435455 * 16 = 4294967280 is the largest product
        // that fits. Four transforms need 64 bytes.
        flame->transUnanimated = (unAnimatedxForm*)global::Module1.@new(
            (uint)(
                ((uint)numTrans <= 268435455) ? numTrans * 16 : (-1)
            ));
        // The count is stored before the allocation and is not reduced if the size guard trips, so
        // the stored count always equals the caller's argument.
        flame->paletteSize = paletteSize;
        // The palette uses the same 16-byte bound as transUnanimated. A 256-entry palette asks for
        // 4096 bytes.
        flame->palette = (rgba*)global::Module1.@new(
            (uint)(
                ((uint)paletteSize <= 268435455) ? paletteSize * 16 : (-1)
            ));
        // Returning the argument lets a caller chain initialization with use of the same pointer.
        return flame;
    }

    /// <summary>
    /// Frees the three arrays allocated by InitFlame but not the Flame struct itself, which stays
    /// with whoever owns it. The pointers are not cleared afterwards, so call this once per
    /// InitFlame.
    /// </summary>
    internal static unsafe void FreeFlame(Flame* flame)
    { 
        global::Module1.delete(flame->trans);
        global::Module1.delete(flame->transUnanimated);
        global::Module1.delete(flame->palette);
    }

    /// <summary>
    /// Widens both arguments to double, calls the msvcrt atan2 and narrows the result back to
    /// float. The explicit (double) casts make overload resolution pick the double import rather
    /// than the float atan2 overload below, which would call back into this method without end.
    /// </summary>
    internal static float atan2f(float _Y, float _X)
    { 
        return (float)global::Module1.atan2((double)_Y, (double)_X);
    }

    /// <summary>
    /// Same widen-call-narrow pattern as atan2f. The (double) cast selects the msvcrt import
    /// instead of cos(float).
    /// </summary>
    internal static float cosf(float _X)
    { 
        return (float)global::Module1.cos((double)_X);
    }

    /// <summary>
    /// Float sine through the double import. Without the cast, sin(float) would be chosen and the
    /// two methods would call each other.
    /// </summary>
    internal static float sinf(float _X)
    { 
        return (float)global::Module1.sin((double)_X);
    }

    /// <summary>
    /// Float square root through the double import. A negative argument comes back as NaN.
    /// </summary>
    internal static float sqrtf(float _X)
    { 
        return (float)global::Module1.sqrt((double)_X);
    }

    /// <summary>
    /// Float overload that sits beside the double import of the same name. A call with float
    /// arguments binds here by exact match and goes through atan2f.
    /// </summary>
    internal static float atan2(float _Y, float _X)
    { 
        return global::Module1.atan2f(_Y, _X);
    }

    /// <summary>
    /// A float argument binds to this overload ahead of the double import; the call then goes
    /// through cosf.
    /// </summary>
    internal static float cos(float _X)
    { 
        return global::Module1.cosf(_X);
    }

    /// <summary>
    /// Float overload of sin. It routes through sinf, which widens the argument to double.
    /// </summary>
    internal static float sin(float _X)
    { 
        return global::Module1.sinf(_X);
    }

    /// <summary>
    /// Float overload of sqrt. It routes through sqrtf.
    /// </summary>
    internal static float sqrt(float _X)
    { 
        return global::Module1.sqrtf(_X);
    }

    /// <summary>
    /// Resets a flameAnimation in place and returns the same pointer.
    /// </summary>
    internal static unsafe flameAnimation* InitFlameAnimation(flameAnimation* anim)
    { 
        // Treats the struct as 111 consecutive floats and zeroes them, which covers the first 444
        // bytes from the struct's start.
        for (int i = 0; i < 111; i += 1)
        {
            ((float*)anim)[i] = 0.0f;
        }
        // With a and e at 1 and the remaining coefficients zeroed by the loop, the main
        // coefficient set starts with 1 on its a and e entries and 0 elsewhere.
        anim->a = 1.0f;
        anim->e = 1.0f;
        // linear, symmetry and weight start at 1. The loop left every other variation amount at 0.
        anim->linear = 1.0f;
        anim->symmetry = 1.0f;
        anim->weight = 1.0f;
        // The post coefficients get the same pattern: a = 1 and e = 1, the rest 0. That agrees
        // with the "1 0 0 1 0 0" default extractXform reads for a missing post attribute, which
        // also sets post.a and post.e to 1.
        anim->post.a = 1.0f;
        anim->post.e = 1.0f;
        return anim;
    }

    /// <summary>
    /// Passes all four arguments straight to the ANSI MessageBoxA, so lpText and lpCaption must be
    /// NUL-terminated byte strings, not UTF-16.
    /// </summary>
    internal static unsafe int MessageBox(HWND__* hWnd, sbyte* lpText, sbyte* lpCaption, uint uType)
    { 
        return global::Module1.MessageBoxA(hWnd, lpText, lpCaption, uType);
    }

    /// <summary>
    /// Tears down in a set order: the AVI stream first, then the file that owns it, then the
    /// AVIFile library, and finally the xvidcore encoder. The bit-stream buffer freed at the end is
    /// the static bitStream field, not a member of encoder, so it is shared by every encoder passed
    /// in.
    /// </summary>
    internal static unsafe void FreeXvidEncoder(XvidEncoder* encoder)
    { 
        // The stream is released before its file, since the file is finished once its last
        // reference goes.
        global::Module1.AVIStreamRelease(encoder->psGrab);
        global::Module1.AVIFileRelease(encoder->pGroutput);
        // Paired with an AVIFileInit, so the library is shut down once per encoder freed.
        global::Module1.AVIFileExit();
        // Passes the encoder handle with operation code 1 and null for both parameter blocks.
        global::Module1.xvid_encore(encoder->handle, 1, null, null);
        // Releases the static buffer with free, so it must have come from @new.
        global::Module1.delete(bitStream);
    }

    /// <summary>
    /// Entry point. It records the start tick, starts the dialogue thread and returns 0 at once.
    /// The thread is created with default settings, so it is a foreground thread and keeps the
    /// process alive after this method returns.
    /// </summary>
    internal static unsafe int wWinMain(HINSTANCE__* hInstance, HINSTANCE__* hPrevInstance, char* lpCmdLine, int nCmdShow)
    { 
        // Stores the tick count in the static oldtime as an int. Tick values above int.MaxValue
        // turn negative.
        oldtime = (int)global::Module1.GetTickCount();
        // Returns as soon as the thread has started; it does not wait for the window to close.
        global::Module1.OpenWindow();
        // The return value is 0 whatever happens on the dialogue thread.
        return 0;
    }

    /// <summary>
    /// Renders one image with the Cuda renderer and saves it as a PNG at outFile. The call order is
    /// fixed: cuStartCuda, then cuStartBatch, cuStartFrame, one cuRenderBatch per batch,
    /// cuFinishFrame, and cuStopCuda. The shared statics tie it to other code: progress rises by
    /// one per batch, abortRender is checked after each batch, and isDone becomes true only after a
    /// successful export.
    /// </summary>
    internal static unsafe void RenderFrame(flameParameterList* flameParams, int x, int y, char* outFile, uint hwnd)
    { 
        // Starts the renderer at x by y with 0 in the first argument. The hwnd parameter is not
        // forwarded here.
        global::Module1.cuStartCuda(0, x, y);
        // This reads the list's first field, the Flame to render. Only that
        // one flame is rendered.
        var flame = flameParams->flame;
        // A null flame skips rendering, so nothing is exported and isDone stays unchanged; the
        // device is still stopped.
        if (flame != null)
        {
            // Prepares the flame for rendering; cuStartFrame is called right after it.
            global::Module1.cuStartBatch(flame);
            global::Module1.cuStartFrame(flame);
            // batch is compared as a float against flame->batches, so a fractional count rounds
            // up. With batches = 2.5, batches 0, 1 and 2 run (2 < 2.5), and 3 stops the loop. A
            // batches value of 0 or less renders no batches but still finishes and exports a
            // frame.
            for (int batch = 0; (float)batch < flame->batches; batch += 1)
            {
                // Each call adds one batch to the frame begun by cuStartFrame.
                global::Module1.cuRenderBatch(flame);
                // The counter is never reset here, so across several renders it keeps counting
                // from where it was.
                global::Module1.progress += 1;
                // The flag is read only between batches, so setting it takes effect after the
                // current cuRenderBatch returns.
                if (global::Module1.abortRender)
                {
                    // The abort path stops the device and returns before any image buffer is
                    // allocated. That leaves nothing to free, skips the export and leaves isDone
                    // unchanged.
                    global::Module1.cuStopCuda();
                    return;
                }
            }
            // Four bytes per pixel. For 640 by 480 the request is 640 * 4 * 480 = 1228800 bytes.
            // The product is computed in int and then cast to uint.
            var img = (byte*)global::Module1.@new((uint)(x * 4 * y));
            // Reads the frame back before cuStopCuda, since the frame has to be copied out of the
            // renderer before it shuts down.
            global::Module1.cuFinishFrame(flame, img);
            global::Module1.cuStopCuda();
            // exportImageToPNG reads the buffer as r, g, b, a per pixel with the top row first,
            // and returns 0.
            global::Module1.exportImageToPNG(outFile, x, y, img);
            // Freed right after export. If exportImageToPNG throws, this line and the two after it
            // are skipped.
            global::Module1.delete(img);
            // Set only after the PNG has been written, so a true value means the file exists.
            global::Module1.isDone = true;
            // Plays the completion sound with type 64.
            global::Module1.MessageBeep(64);
        }
        else
        {
            // The null-flame path still stops the renderer that cuStartCuda started above.
            global::Module1.cuStopCuda();
        }
    }

    /// <summary>
    /// Unlike RenderFrame, this forwards the hwnd value as the first cuStartCuda argument.
    /// </summary>
    internal static void StartCuda(uint hwnd, int x, int y)
    { 
        global::Module1.cuStartCuda(hwnd, x, y);
    }

    /// <summary>
    /// Thin wrapper so other code can stop the renderer without calling the import directly.
    /// </summary>
    internal static void StopCuda()
    { 
        global::Module1.cuStopCuda();
    }

    /// <summary>
    /// Runs RunThread.ThreadProc on a new named thread and returns without waiting for it.
    /// </summary>
    internal static void OpenWindow()
    { 
        // ThreadProc runs the whole dialogue on this new thread rather than on the caller's.
        var thread = new System.Threading.Thread(new System.Threading.ThreadStart(global::RunThread.ThreadProc));
        // The apartment state must be set before Start; setting it on a running thread throws. STA
        // is the apartment that Windows Forms and COM dialogs expect.
        thread.SetApartmentState(System.Threading.ApartmentState.STA);
        // The name makes the thread easy to pick out in a debugger.
        thread.Name = "Dialogue Thread";
        // The Thread object is not kept, so nothing here can join or stop it later.
        thread.Start();
    }

    /// <summary>
    /// Fills one xForm from an XML element's attributes, parsing each number with numFormat so the
    /// decimal separator does not depend on the current culture. The attributes coefs and color are
    /// required: if either is missing, reading its Value throws NullReferenceException. Each
    /// variation attribute that is missing leaves 0 in its field. A value that is not a number
    /// throws FormatException. perspective_angle is multiplied by π/2 in double and then narrowed,
    /// so 1 becomes about 1.5708. dest2 is optional; when it is non-null, it receives a copy of the
    /// four linear coefficients.
    /// </summary>
    internal static unsafe void extractXform(xForm* dest, unAnimatedxForm* dest2, System.Xml.XmlAttributeCollection flameAttrs, System.Globalization.NumberFormatInfo numFormat)
    { 
        // The six coefficients arrive in the order a d b e c f, i.e. the pairs (a, d), (b, e), (c,
        // f). For example, "1 0 0 1 0 0" gives a = 1, e = 1 and 0 for the rest. Split(' ') keeps
        // empty entries, so a doubled space yields "", which makes ToSingle throw. Fewer than six
        // parts throws IndexOutOfRangeException.
        string[] coefs = flameAttrs.GetNamedItem("coefs").Value.Split(' ');
        ((xForm*)dest)->a = (System.Convert.ToSingle(((System.String)(coefs[0])), numFormat));
        ((xForm*)dest)->d = (System.Convert.ToSingle(((System.String)(coefs[1])), numFormat));
        ((xForm*)dest)->b = (System.Convert.ToSingle(((System.String)(coefs[2])), numFormat));
        ((xForm*)dest)->e = (System.Convert.ToSingle(((System.String)(coefs[3])), numFormat));
        ((xForm*)dest)->c = (System.Convert.ToSingle(((System.String)(coefs[4])), numFormat));
        ((xForm*)dest)->f = (System.Convert.ToSingle(((System.String)(coefs[5])), numFormat));
        // Only a, b, d and e are copied; c and f stay in dest alone. With dest2 null, nothing is
        // written there.
        if (dest2 != null)
        {
            ((unAnimatedxForm*)dest2)->a = ((xForm*)dest)->a;
            ((unAnimatedxForm*)dest2)->b = ((xForm*)dest)->b;
            ((unAnimatedxForm*)dest2)->d = ((xForm*)dest)->d;
            ((unAnimatedxForm*)dest2)->e = ((xForm*)dest)->e;
        }
        ((xForm*)dest)->weight = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("weight"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("weight"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->color = (System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("color"))).Value.Split(' '))[0]), numFormat));
        ((xForm*)dest)->symmetry = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("symmetry"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("symmetry"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->linear = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("linear"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("linear"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->sinusoidal = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("sinusoidal"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("sinusoidal"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->spherical = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("spherical"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("spherical"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->swirl = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("swirl"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("swirl"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->horseshoe = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("horseshoe"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("horseshoe"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->polar = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("polar"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("polar"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->handkerchief = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("handkerchief"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("handkerchief"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->heart = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("heart"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("heart"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->disc = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("disc"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("disc"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->spiral = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("spiral"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("spiral"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->hyperbolic = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("hyperbolic"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("hyperbolic"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->diamond = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("diamond"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("diamond"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->ex = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("ex"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("ex"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->julia = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("julia"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("julia"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->bent = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("bent"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("bent"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->waves = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("waves"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("waves"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->fisheye = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("fisheye"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("fisheye"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->popcorn = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("popcorn"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("popcorn"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->exponential = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("exponential"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("exponential"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->power = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("power"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("power"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->cosine = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("cosine"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("cosine"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->rings = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("rings"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("rings"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->fan = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("fan"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("fan"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->blob = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("blob"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("blob"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->blob_high = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("blob_high"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("blob_high"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->blob_low = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("blob_low"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("blob_low"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->blob_waves = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("blob_waves"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("blob_waves"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->pdj = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("pdj"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("pdj"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->pdj_a = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("pdj_a"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("pdj_a"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->pdj_b = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("pdj_b"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("pdj_b"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->pdj_c = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("pdj_c"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("pdj_c"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->pdj_d = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("pdj_d"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("pdj_d"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->fan2 = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("fan2"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("fan2"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->fan2_x = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("fan2_x"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("fan2_x"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->fan2_y = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("fan2_y"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("fan2_y"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->rings2 = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("rings2"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("rings2"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->rings2_val = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("rings2_val"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("rings2_val"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->eyefish = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("eyefish"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("eyefish"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->bubble = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("bubble"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("bubble"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->cylinder = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("cylinder"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("cylinder"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->perspective = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("perspective"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("perspective"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->perspective_angle = (float)(
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("perspective_angle"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("perspective_angle"))).Value)), numFormat) * System.Math.PI * 0.5) : 
0));
        ((xForm*)dest)->perspective_dist = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("perspective_dist"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("perspective_dist"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->noise = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("noise"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("noise"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->julian = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("julian"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("julian"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->julian_power = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("julian_power"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("julian_power"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->julian_dist = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("julian_dist"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("julian_dist"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->juliascope = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("juliascope"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("juliascope"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->juliascope_power = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("juliascope_power"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("juliascope_power"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->juliascope_dist = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("juliascope_dist"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("juliascope_dist"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->blur = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("blur"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("blur"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->gaussian_blur = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("gaussian_blur"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("gaussian_blur"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->radial_blur = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("radial_blur"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("radial_blur"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->radial_blur_angle = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("radial_blur_angle"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("radial_blur_angle"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->pie = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("pie"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("pie"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->pie_slices = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("pie_slices"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("pie_slices"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->pie_rotation = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("pie_rotation"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("pie_rotation"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->pie_thickness = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("pie_thickness"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("pie_thickness"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->ngon = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("ngon"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("ngon"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->ngon_sides = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("ngon_sides"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("ngon_sides"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->ngon_power = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("ngon_power"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("ngon_power"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->ngon_circle = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("ngon_circle"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("ngon_circle"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->ngon_corners = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("ngon_corners"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("ngon_corners"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->curl = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("curl"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("curl"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->curl_c1 = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("curl_c1"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("curl_c1"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->curl_c2 = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("curl_c2"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("curl_c2"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->rectangles = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("rectangles"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("rectangles"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->rectangles_x = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("rectangles_x"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("rectangles_x"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->rectangles_y = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("rectangles_y"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("rectangles_y"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->arch = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("arch"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("arch"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->tangent = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("tangent"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("tangent"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->square = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("square"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("square"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->rays = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("rays"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("rays"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->blade = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("blade"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("blade"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->secant = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("secant"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("secant"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->twintrian = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("twintrian"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("twintrian"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->cross = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("cross"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("cross"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->disc2 = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("disc2"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("disc2"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->disc2_rot = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("disc2_rot"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("disc2_rot"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->disc2_twist = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("disc2_twist"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("disc2_twist"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->super_shape = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("super_shape"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("super_shape"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->super_shape_m = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("super_shape_m"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("super_shape_m"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->super_shape_n1 = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("super_shape_n1"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("super_shape_n1"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->super_shape_n2 = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("super_shape_n2"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("super_shape_n2"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->super_shape_n3 = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("super_shape_n3"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("super_shape_n3"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->super_shape_holes = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("super_shape_holes"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("super_shape_holes"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->super_shape_rnd = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("super_shape_rnd"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("super_shape_rnd"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->flower = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("flower"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("flower"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->flower_holes = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("flower_holes"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("flower_holes"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->flower_petals = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("flower_petals"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("flower_petals"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->conic = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("conic"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("conic"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->conic_holes = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("conic_holes"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("conic_holes"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->conic_eccentricity = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("conic_eccentricity"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("conic_eccentricity"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->parabola = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("parabola"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("parabola"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->parabola_height = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("parabola_height"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("parabola_height"))).Value)), numFormat)) : 
0);
        ((xForm*)dest)->parabola_width = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("parabola_width"))) != null ? 
(System.Convert.ToSingle(((System.String)(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("parabola_width"))).Value)), numFormat)) : 
0);
        // A missing post attribute falls back to the string "1 0 0 1 0 0". Parsed in the order
        // below, that sets post.a and post.e to 1 and the other four to 0, matching what
        // InitFlameAnimation gives its post coefficients.
        string val = 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("post"))) != null ? 
(((System.Xml.XmlAttribute)(flameAttrs.GetNamedItem("post"))).Value) : 
"1 0 0 1 0 0");
        // Parsed in the same a d b e c f order as coefs. A post value with fewer than six
        // space-separated parts throws IndexOutOfRangeException, and the fields before the failing
        // index have already been written.
        string[] split = val.Split(' ');
        ((xForm*)dest)->post.a = (System.Convert.ToSingle(((System.String)(split[0])), numFormat));
        ((xForm*)dest)->post.d = (System.Convert.ToSingle(((System.String)(split[1])), numFormat));
        ((xForm*)dest)->post.b = (System.Convert.ToSingle(((System.String)(split[2])), numFormat));
        ((xForm*)dest)->post.e = (System.Convert.ToSingle(((System.String)(split[3])), numFormat));
        ((xForm*)dest)->post.c = (System.Convert.ToSingle(((System.String)(split[4])), numFormat));
        ((xForm*)dest)->post.f = (System.Convert.ToSingle(((System.String)(split[5])), numFormat));
    }
}
