/// <summary>
/// Ad display mode: the tests use 0 to 3, and Program's first argument sets it.
/// </summary>
public class AdManager
{
    public static int displayStatus = 1;
}
