/*
 * Reads a named TextBox anywhere inside a container and accepts its text only as a signed byte
 * within min to max inclusive.
 */
using System.Linq;
using System.Windows.Forms;
using SysExWinMM;

public static class Validation
{
    public static bool TryGetSByteRange(Control container, string name, sbyte min, sbyte max, out sbyte value)
    {
        value = 0;

        Control c = container.Controls.Find(name, true).FirstOrDefault();
        if (c is TextBox tb && sbyte.TryParse(tb.Text, out value))
        {
            if (value >= min && value <= max)
                return true;   // gültiger Wert
        }

        // On false, value keeps a parsed out-of-range number; unparsable text or a missing box
        // leaves 0.
        return false;
    }
}
