/// <summary>
/// Checks LoadFlame against small flame files written to temporary paths. WriteFlameFile supplies a
/// fixed size, center, scale, quality and two colours, and each test adds its own xform elements.
/// One test traces where coefficients, post transforms, variations, palette entries and view values
/// end up. The other checks the errors for an xform without coefs and for a missing file.
/// </summary>
public class FlameTests
{
    internal static string WriteFlameFile(string xforms)
    {
        string path = System.IO.Path.GetTempFileName();
        System.IO.File.WriteAllText(path,
            "<flames><flame size=\"200 100\" center=\"1 2\" scale=\"50\" quality=\"3\">" + xforms +
            "<color index=\"0\" rgb=\"255 0 51\"/><color index=\"1\" rgb=\"0 255 255\"/></flame></flames>");
        return path;
    }

    [Xunit.Fact]
    public unsafe void LoadFlameReadsTransformsPaletteViewAndBatches()
    {
        string path = WriteFlameFile(
            "<xform weight=\"1\" color=\"0\" linear=\"1\" coefs=\"1 2 3 4 5 6\"/>" +
            "<xform weight=\"2\" color=\"1\" spherical=\"0.25\" perspective_angle=\"1\" coefs=\"0.5 0 0 0.5 0 0\" post=\"2 0 0 2 1 1\"/>");
        Flame* flame = global::Module1.LoadFlame(path)->flame;
        Xunit.Assert.Equal(2, flame->numTrans);
        xForm first = flame->trans[0];
        // The file's coefs 1 2 3 4 5 6 are expected as a=1, b=3, c=5, d=2, e=4, f=6.
        Xunit.Assert.Equal(new float[] { 1, 3, 5, 2, 4, 6 }, new[] { first.a, first.b, first.c, first.d, first.e, first.f });
        // With no post attribute, the post transform is expected to be the identity.
        Xunit.Assert.Equal(new float[] { 1, 0, 0, 0, 1, 0 }, new[] { first.post.a, first.post.b, first.post.c, first.post.d, first.post.e, first.post.f });
        Xunit.Assert.Equal(3.0f, flame->transUnanimated[0].b);
        Xunit.Assert.Equal(0.25f, flame->trans[1].spherical);
        Xunit.Assert.Equal(2.0f, flame->trans[1].weight);
        Xunit.Assert.Equal(1.5708f, flame->trans[1].perspective_angle, 4);
        Xunit.Assert.Equal(1.0f, flame->trans[1].post.f);
        Xunit.Assert.Equal(2, flame->paletteSize);
        Xunit.Assert.Equal(new float[] { 1, 0, 0.2f, 1 }, new[] { flame->palette[0].r, flame->palette[0].g, flame->palette[0].b, flame->palette[0].a });
        // Size 200 100 divided by scale 50 gives extents 4 and 2, and quality 3 gives 3 batches.
        // Earlier, rgb 51 divided by 255 gives 0.2.
        Xunit.Assert.Equal(new float[] { 1, 2, 4, 2, 3 }, new[] { flame->centerX, flame->centerY, flame->extentX, flame->extentY, flame->batches });
    }

    [Xunit.Fact]
    public unsafe void LoadFlameRefusesAnXformWithoutCoefsAndAMissingFile()
    {
        string path = WriteFlameFile("<xform weight=\"1\" color=\"0\"/>");
        System.Exception error = Xunit.Assert.Throws<System.IO.InvalidDataException>(() => global::Module1.LoadFlame(path));
        Xunit.Assert.Contains("coefs", error.Message);
        // XmlDocument.Load runs before LoadFlame's try, so a missing file surfaces unwrapped.
        Xunit.Assert.Throws<System.IO.FileNotFoundException>(() => global::Module1.LoadFlame(path + ".missing"));
    }
}
