/*
 * Runs the menu from the console. Each input line is one frame: the line is sent to Home as a
 * method name, then Update runs, and the icon names and panel state are printed. This repeats
 * until input ends or the SDK has exited.
 */
using System;
using com.apptutti.ad;
using UnityEngine;
using UnityEngine.UI;

// Does Unity's part: builds the menu's scene, runs its frames and sends button clicks.
public static class Program
{
    public static Home LoadScene()
    {
        // Constructors append to this static list and Find takes the first match, so without
        // clearing, a reload would find stale objects.
        GameObject.scene.Clear();
        new GameObject("Music").AddComponent<AudioSource>();
        new GameObject("Sound").AddComponent<AudioSource>();
        var home = new GameObject("Home").AddComponent<Home>();
        home.musicImage = new GameObject("MusicIcon").AddComponent<Image>();
        home.soundImage = new GameObject("SoundIcon").AddComponent<Image>();
        home.settingPanel = new GameObject("SettingPanel");
        home.settingPanel.SetActive(false);
        home.SendMessage("Start");
        return home;
    }

    public static void Frame(Home home, string line)
    {
        // Escape counts as pressed only during this frame's Update, just as GetKeyDown reports a
        // key once.
        Input.pressed = line == "Escape" ? KeyCode.Escape : null;
        home.SendMessage(line);
        home.SendMessage("Update");
        Input.pressed = null;
    }

    public static void Main(string[] args)
    {
        // An optional first argument, such as 2, sets the ad mode; int.Parse throws on a
        // non-number.
        if (args.Length > 0) AdManager.displayStatus = int.Parse(args[0]);
        var home = LoadScene();
        for (string line = null; ; Frame(home, line.Trim()))
        {
            Console.WriteLine($"music: {home.musicImage.sprite?.name}, sound: {home.soundImage.sprite?.name}, "
                + $"settings: {(home.settingPanel.activeSelf ? "open" : "closed")}");
            if (SuperSDK.getInstance().exited || (line = Console.ReadLine()) == null) return;
        }
    }
}
