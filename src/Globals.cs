/// <summary>
/// Holds a single static boolean flag shared process-wide, initially false.
/// </summary>
public static class Globals
{
    public static bool testbutton = false;
}
