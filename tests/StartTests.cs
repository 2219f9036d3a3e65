/*
 * Opens the dialogue through Module1.OpenWindow and finds it in Application.OpenForms. It then
 * checks the dialogue's thread name and the results of InitFlameAnimation and atan2f. Parallel
 * runs are off because every test shares Module1's static render fields.
 */
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

public class StartTests
{
    /// <summary>
    /// Starts the dialogue the program's own way and waits until its window is open.
    /// </summary>
    internal static FlameDialogue OpenDialogue()
    {
        global::Module1.OpenWindow();
        // Polls for up to 400 × 50 ms = 20 s. A created handle is required, because Invoke needs
        // one.
        for (int attempt = 0; attempt < 400; attempt += 1)
        {
            foreach (System.Windows.Forms.Form form in System.Windows.Forms.Application.OpenForms)
            {
                if (form is FlameDialogue dialogue && dialogue.IsHandleCreated && dialogue.Visible)
                {
                    return dialogue;
                }
            }
            System.Threading.Thread.Sleep(50);
        }
        throw new System.TimeoutException("The dialogue did not open.");
    }

    [Xunit.Fact]
    public void OpenWindowShowsTheDialogueOnTheDialogueThread()
    {
        FlameDialogue dialogue = OpenDialogue();
        string threadName = (string)dialogue.Invoke(new System.Func<string>(() => System.Threading.Thread.CurrentThread.Name));
        dialogue.Invoke(new System.Action(dialogue.Close));
        Xunit.Assert.Equal("Dialogue Thread", threadName);
    }

    [Xunit.Fact]
    public unsafe void HelpersThatNothingCallsStillWork()
    {
        // Every float starts at 7, so each field that InitFlameAnimation resets shows up as 1 or
        // 0.
        float* record = stackalloc float[111];
        for (int i = 0; i < 111; i += 1)
        {
            record[i] = 7.0f;
        }
        xForm* anim = global::Module1.InitFlameAnimation((xForm*)record);
        Xunit.Assert.Equal(1.0f, anim->a);
        Xunit.Assert.Equal(0.0f, anim->b);
        Xunit.Assert.Equal(1.0f, anim->e);
        Xunit.Assert.Equal(1.0f, anim->weight);
        Xunit.Assert.Equal(0.0f, anim->sinusoidal);
        Xunit.Assert.Equal(1.0f, anim->post.e);
        Xunit.Assert.Equal(0.0f, anim->post.c);
        Xunit.Assert.Equal(1.5708f, global::Module1.atan2f(1.0f, 0.0f), 4);
    }
}
