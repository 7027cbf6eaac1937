/// <summary>
/// Music and sound switches, static so they keep their values across scene loads.
/// </summary>
public class GlobalValues
{
    public static bool music = true;
    public static bool sound = true;
}
