// Stand-in for the apptutti ad SDK: no ad service runs here, so ads are printed and counted.
namespace com.apptutti.ad;

public class SuperSDK
{
    static readonly SuperSDK instance = new();
    public int ads;
    public bool exited;
    public static SuperSDK getInstance() => instance;
    public void instl(string placement) { ads++; System.Console.WriteLine("ad shown"); }
    public void exit() { exited = true; System.Console.WriteLine("app exits"); }
}
