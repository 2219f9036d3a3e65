/// <summary>
/// The program's dialogue: a flame file, the picture's size and the PNG to write, Render and
/// Abort buttons, a progress bar and a status line.
/// </summary>
internal unsafe class FlameDialogue : System.Windows.Forms.Form
{
    internal System.Windows.Forms.TextBox flamePath = new System.Windows.Forms.TextBox();
    internal System.Windows.Forms.NumericUpDown width = new System.Windows.Forms.NumericUpDown();
    internal System.Windows.Forms.NumericUpDown height = new System.Windows.Forms.NumericUpDown();
    internal System.Windows.Forms.TextBox outputPath = new System.Windows.Forms.TextBox();
    internal System.Windows.Forms.Button render = new System.Windows.Forms.Button();
    internal System.Windows.Forms.Button abort = new System.Windows.Forms.Button();
    internal System.Windows.Forms.ProgressBar progressBar = new System.Windows.Forms.ProgressBar();
    internal System.Windows.Forms.Label status = new System.Windows.Forms.Label();
    /// <summary>
    /// Polls Module1.progress every 100 ms on the UI thread, so the worker thread never has to
    /// touch the progress bar.
    /// </summary>
    private System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
    /// <summary>
    /// Owned from a successful load in OnRender until RenderFinished frees it. It is null whenever
    /// no render is running.
    /// </summary>
    private flameParameterList* flameParams;

    internal FlameDialogue()
    {
        Text = "Render a flame";
        ClientSize = new System.Drawing.Size(420, 200);
        AddRow("Flame file", flamePath, 10);
        AddRow("Width", width, 40);
        AddRow("Height", height, 70);
        AddRow("PNG file", outputPath, 100);
        // Maximum is raised before Value is set. NumericUpDown's default Maximum is 100, so
        // assigning 800 first would throw.
        width.Maximum = height.Maximum = 10000;
        width.Minimum = height.Minimum = 1;
        width.Value = 800;
        height.Value = 600;
        outputPath.Text = "flame.png";
        render.Text = "Render";
        render.SetBounds(110, 130, 90, 25);
        render.Click += OnRender;
        abort.Text = "Abort";
        abort.SetBounds(210, 130, 90, 25);
        abort.Enabled = false;
        // Only sets the shared flag. RenderFrame notices it after its current batch, and
        // RenderFinished still runs afterwards.
        abort.Click += (sender, e) => global::Module1.abortRender = true;
        progressBar.SetBounds(310, 130, 100, 25);
        status.SetBounds(10, 165, 400, 30);
        Controls.AddRange(new System.Windows.Forms.Control[] { render, abort, progressBar, status });
        timer.Interval = 100;
        // Min keeps the value in range, because ProgressBar throws when Value exceeds Maximum.
        timer.Tick += (sender, e) => progressBar.Value = System.Math.Min(global::Module1.progress, progressBar.Maximum);
    }

    /// <summary>
    /// Places a caption at x 10 and its field at x 110. The caption sits 3 px lower so its text
    /// lines up with the field. Rows are 30 px apart.
    /// </summary>
    private void AddRow(string caption, System.Windows.Forms.Control field, int top)
    {
        var label = new System.Windows.Forms.Label();
        label.Text = caption;
        label.SetBounds(10, top + 3, 95, 20);
        field.SetBounds(110, top, 300, 20);
        Controls.Add(label);
        Controls.Add(field);
    }

    /// <summary>
    /// Loads the flame and renders it on a worker thread; a flame that cannot be loaded is reported
    /// in the status line and nothing is rendered.
    /// </summary>
    private void OnRender(object sender, System.EventArgs e)
    {
        if (flamePath.Text.Length == 0)
        {
            status.Text = "Enter the flame file to render.";
            return;
        }
        try
        {
            // On failure LoadFlame throws and this assignment never happens, so flameParams stays
            // null.
            flameParams = global::Module1.LoadFlame(flamePath.Text);
        }
        catch (System.Exception error)
        {
            status.Text = "Cannot load the flame: " + error.Message;
            return;
        }
        // Reset before starting, so a flag left by an earlier aborted render cannot stop this one
        // or be misread at the end.
        global::Module1.progress = 0;
        global::Module1.isDone = false;
        global::Module1.abortRender = false;
        // Example: quality 2.5 gives batches 2.5 and a Maximum of 3.
        progressBar.Maximum = (int)System.Math.Ceiling(flameParams->flame->batches);
        progressBar.Value = 0;
        // Blocks a second render while the worker still uses flameParams.
        render.Enabled = false;
        abort.Enabled = true;
        status.Text = "Rendering...";
        timer.Start();
        // Control values are read here on the UI thread and handed to the worker as copies.
        int x = (int)width.Value;
        int y = (int)height.Value;
        string outFile = outputPath.Text;
        new System.Threading.Thread(() => RenderWorker(x, y, outFile)).Start();
    }

    private void RenderWorker(int x, int y, string outFile)
    {
        string failure = null;
        try
        {
            // Pins the string so the char pointer stays valid for the whole of RenderFrame.
            fixed (char* outFileChars = outFile)
            {
                global::Module1.RenderFrame(flameParams, x, y, outFileChars, 0);
            }
        }
        catch (System.Exception error)
        {
            // The error is turned into a message and passed on, because an unhandled exception on
            // a worker thread would end the process.
            failure = "Render failed: " + error.Message;
        }
        // Hands the result to the UI thread in every case: success, failure or abort.
        BeginInvoke(new System.Action(() => RenderFinished(outFile, failure)));
    }

    private void RenderFinished(string outFile, string failure)
    {
        timer.Stop();
        // One last update after the timer stops, so the bar shows the final batch count.
        progressBar.Value = System.Math.Min(global::Module1.progress, progressBar.Maximum);
        // Frees in the order LoadFlame requires: the Flame's arrays, then the Flame, then the
        // list.
        global::Module1.FreeFlame(flameParams->flame);
        global::Module1.delete(flameParams->flame);
        global::Module1.delete(flameParams);
        flameParams = null;
        render.Enabled = true;
        abort.Enabled = false;
        // A failure message wins. Otherwise isDone separates a written PNG from an aborted render.
        status.Text = failure ?? (global::Module1.isDone ? "The PNG is written: " + outFile : "The render was aborted.");
    }
}
