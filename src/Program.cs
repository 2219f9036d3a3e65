internal partial class Module1
{
    /// <summary>
    /// The tick count that wWinMain records at start.
    /// </summary>
    internal static int oldtime;

    /// <summary>
    /// Batches that RenderFrame has finished; the dialogue reads it from its own thread.
    /// </summary>
    internal static int progress;

    /// <summary>
    /// Set by the dialogue's Abort button; RenderFrame checks it after every batch.
    /// </summary>
    internal static bool abortRender;

    /// <summary>
    /// Set by RenderFrame once the PNG is written.
    /// </summary>
    internal static bool isDone;

    internal static unsafe void* bitStream;

    internal static unsafe int Main()
    {
        return global::Module1.wWinMain(null, null, null, 1);
    }

    /// <summary>
    /// Reads the first flame element of a flame file into a new flameParameterList whose Flame,
    /// like the list itself, comes from @new: one transform per xform element, one palette entry
    /// per color element, the view from size, center and scale, and batches from quality. Throws
    /// when the file cannot be read or the flame is incomplete; nothing is returned half-loaded.
    /// The caller releases the Flame's arrays with FreeFlame, then the Flame and the list with
    /// delete.
    /// </summary>
    internal static unsafe flameParameterList* LoadFlame(string path)
    {
        System.Globalization.NumberFormatInfo numFormat = System.Globalization.NumberFormatInfo.InvariantInfo;
        System.Xml.XmlDocument document = new System.Xml.XmlDocument();
        document.Load(path);
        System.Xml.XmlNode flameNode = document.SelectSingleNode("//flame");
        if (flameNode == null)
        {
            throw new System.IO.InvalidDataException(path + " holds no flame element.");
        }
        System.Xml.XmlNodeList xforms = flameNode.SelectNodes("xform");
        System.Xml.XmlNodeList colors = flameNode.SelectNodes("color");
        var flame = (Flame*)global::Module1.@new((uint)sizeof(Flame));
        global::Module1.InitFlame(flame, xforms.Count, colors.Count);
        try
        {
            for (int i = 0; i < xforms.Count; i += 1)
            {
                global::Module1.extractXform(flame->trans + i, flame->transUnanimated + i, xforms[i].Attributes, numFormat);
            }
            for (int i = 0; i < colors.Count; i += 1)
            {
                string[] rgb = colors[i].Attributes["rgb"].Value.Split(' ');
                flame->palette[i].r = System.Convert.ToSingle(rgb[0], numFormat) / 255.0f;
                flame->palette[i].g = System.Convert.ToSingle(rgb[1], numFormat) / 255.0f;
                flame->palette[i].b = System.Convert.ToSingle(rgb[2], numFormat) / 255.0f;
                flame->palette[i].a = 1.0f;
            }
            string[] size = flameNode.Attributes["size"].Value.Split(' ');
            string[] center = flameNode.Attributes["center"].Value.Split(' ');
            float scale = System.Convert.ToSingle(flameNode.Attributes["scale"].Value, numFormat);
            flame->centerX = System.Convert.ToSingle(center[0], numFormat);
            flame->centerY = System.Convert.ToSingle(center[1], numFormat);
            flame->extentX = System.Convert.ToSingle(size[0], numFormat) / scale;
            flame->extentY = System.Convert.ToSingle(size[1], numFormat) / scale;
            flame->batches = System.Convert.ToSingle(flameNode.Attributes["quality"].Value, numFormat);
        }
        catch (System.Exception e)
        {
            global::Module1.FreeFlame(flame);
            global::Module1.delete(flame);
            string reason = e is System.NullReferenceException ? "a required attribute is missing (xform coefs or color, color rgb, or flame size, center, scale or quality)" : e.Message;
            throw new System.IO.InvalidDataException(path + ": " + reason, e);
        }
        var flameParams = (flameParameterList*)global::Module1.@new((uint)sizeof(flameParameterList));
        flameParams->flame = flame;
        return flameParams;
    }
}

internal class RunThread
{
    /// <summary>
    /// Runs the program's dialogue on the calling thread until it is closed.
    /// </summary>
    internal static void ThreadProc()
    {
        System.Windows.Forms.Application.Run(new FlameDialogue());
    }
}
