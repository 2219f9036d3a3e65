/// <summary>
/// Renders a flame of three transforms, once through RenderFrame directly and once through the
/// dialogue. Both paths use Module1's static progress, isDone and abortRender fields, so each test
/// sets them before rendering. The tests rely on running one at a time.
/// </summary>
public class RenderTests
{
    /// <summary>
    /// Three equally weighted linear transforms that each halve the plane with different offsets,
    /// so the picture has structure rather than a single colour.
    /// </summary>
    const string Triangle =
        "<xform weight=\"1\" color=\"0\" linear=\"1\" coefs=\"0.5 0 0 0.5 0 0.6\"/>" +
        "<xform weight=\"1\" color=\"1\" linear=\"1\" coefs=\"0.5 0 0 0.5 1 0.6\"/>" +
        "<xform weight=\"1\" color=\"0.5\" linear=\"1\" coefs=\"0.5 0 0 0.5 0.5 1.4\"/>";

    /// <summary>
    /// Resets progress and isDone but not abortRender, which each test sets itself. The loaded list
    /// is passed straight in and never freed.
    /// </summary>
    static unsafe void Render(string flameFile, string outFile)
    {
        global::Module1.progress = 0;
        global::Module1.isDone = false;
        fixed (char* outFileChars = outFile)
        {
            global::Module1.RenderFrame(global::Module1.LoadFlame(flameFile), 40, 30, outFileChars, 0);
        }
    }

    [Xunit.Fact]
    public void RenderFrameWritesThePngAndCountsEveryBatch()
    {
        string outFile = System.IO.Path.GetTempFileName() + ".png";
        global::Module1.abortRender = false;
        Render(FlameTests.WriteFlameFile(Triangle), outFile);
        Xunit.Assert.True(global::Module1.isDone);
        // WriteFlameFile's quality of 3 means three batches, and each one counts once.
        Xunit.Assert.Equal(3, global::Module1.progress);
        using (var image = new System.Drawing.Bitmap(outFile))
        {
            Xunit.Assert.Equal(new System.Drawing.Size(40, 30), image.Size);
            var colours = new System.Collections.Generic.HashSet<int>();
            for (int i = 0; i < 40 * 30; i += 1)
            {
                colours.Add(image.GetPixel(i % 40, i / 40).ToArgb());
            }
            // More than one distinct colour shows that points were drawn over the background.
            Xunit.Assert.True(colours.Count > 1);
        }
    }

    [Xunit.Fact]
    public void AbortStopsAfterTheFirstBatchWithoutWriting()
    {
        string outFile = System.IO.Path.GetTempFileName() + ".png";
        // Set before rendering, the flag is seen after the first batch, so exactly one batch runs
        // and no PNG is written.
        global::Module1.abortRender = true;
        Render(FlameTests.WriteFlameFile(Triangle), outFile);
        // Cleared again because the static flag would otherwise abort later tests.
        global::Module1.abortRender = false;
        Xunit.Assert.False(global::Module1.isDone);
        Xunit.Assert.Equal(1, global::Module1.progress);
        Xunit.Assert.False(System.IO.File.Exists(outFile));
    }

    [Xunit.Fact]
    public void TheDialogueRendersWhatTheUserAsksFor()
    {
        string outFile = System.IO.Path.GetTempFileName() + ".png";
        string flameFile = FlameTests.WriteFlameFile(Triangle);
        FlameDialogue dialogue = StartTests.OpenDialogue();
        // Invoke runs on the dialogue thread that owns the controls. PerformClick calls OnRender
        // synchronously, so the status can be read at once.
        string emptyPathStatus = (string)dialogue.Invoke(new System.Func<string>(() =>
        {
            dialogue.flamePath.Text = "";
            dialogue.render.PerformClick();
            return dialogue.status.Text;
        }));
        dialogue.Invoke(new System.Action(() =>
        {
            dialogue.flamePath.Text = flameFile;
            dialogue.width.Value = 40;
            dialogue.height.Value = 30;
            dialogue.outputPath.Text = outFile;
            dialogue.render.PerformClick();
        }));
        string status = null;
        // Waits at most 200 × 50 ms = 10 s for RenderFinished to enable Render again.
        for (int attempt = 0; attempt < 200 && !dialogue.render.Enabled; attempt += 1)
        {
            System.Threading.Thread.Sleep(50);
        }
        status = (string)dialogue.Invoke(new System.Func<string>(() => dialogue.status.Text));
        dialogue.Invoke(new System.Action(dialogue.Close));
        Xunit.Assert.Equal("Enter the flame file to render.", emptyPathStatus);
        Xunit.Assert.Equal("The PNG is written: " + outFile, status);
        Xunit.Assert.True(System.IO.File.Exists(outFile));
    }
}
