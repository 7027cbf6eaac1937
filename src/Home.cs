/*
 * Drives the home screen: at start it shows music and sound icons matching the shared GlobalValues
 * flags and may request an interstitial ad. The buttons flip those flags, swap the icons and
 * switch the AudioSource on the objects named "Music" and "Sound". isSetting tracks whether the
 * settings panel is open, so Escape either closes it or shows an ad and exits.
 */
using UnityEngine;
using UnityEngine.UI;

public class Home : MonoBehaviour
{
    public Image musicImage;
    public Image soundImage;
    public GameObject settingPanel;
    bool isSetting;
    /// <summary>
    /// Static, so it keeps its value across reloads of this scene.
    /// </summary>
    static bool isShow;
    // Use this for initialization
    void Start()
    {
        if (GlobalValues.music)
        {
            musicImage.sprite = (Sprite)Resources.Load("mon", typeof(Sprite));
        }
        else
        {
            musicImage.sprite = (Sprite)Resources.Load("moff", typeof(Sprite));
        }

        if (GlobalValues.sound)
        {
            soundImage.sprite = (Sprite)Resources.Load("soundon", typeof(Sprite));
        }
        else
        {
            soundImage.sprite = (Sprite)Resources.Load("soundoff", typeof(Sprite));
        }
        ShowAd();
    }

    void ShowAd()
    {
        // Status 1 skips the ad on the first call only: the first Start sets isShow, and any later
        // call shows one. Statuses 2 and 3 show one every time, and other values show none.
        if (AdManager.displayStatus == 1)
        {
            if (isShow)
                com.apptutti.ad.SuperSDK.getInstance().instl("null");
            else
                isShow = true;
        }
        else if (AdManager.displayStatus == 2 || AdManager.displayStatus == 3)
        {
            com.apptutti.ad.SuperSDK.getInstance().instl("null");
        }
    }
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // With the panel closed, Escape requests an ad and then asks the SDK to exit.
            if (!isSetting)
            {
                com.apptutti.ad.SuperSDK.getInstance().instl("null");
                com.apptutti.ad.SuperSDK.getInstance().exit();
            }
            else
            {
                isSetting = false;
                settingPanel.SetActive(false);
            }
        }
    }

    public void Music()
    {
        if (GlobalValues.music)
        {
            GlobalValues.music = false;
            musicImage.sprite = (Sprite)Resources.Load("moff", typeof(Sprite));
            // The "Music" object is looked up by name on every toggle, so it must exist in the
            // loaded scene.
            GameObject.Find("Music").GetComponent<AudioSource>().enabled = GlobalValues.music;
        }
        else
        {
            GlobalValues.music = true;
            musicImage.sprite = (Sprite)Resources.Load("mon", typeof(Sprite));
            GameObject.Find("Music").GetComponent<AudioSource>().enabled = GlobalValues.music;
        }
    }

    public void Sound()
    {
        if (GlobalValues.sound)
        {
            GlobalValues.sound = false;
            soundImage.sprite = (Sprite)Resources.Load("soundOff", typeof(Sprite));
            // The "Sound" object is also looked up by name on every toggle.
            GameObject.Find("Sound").GetComponent<AudioSource>().enabled = GlobalValues.sound;
        }
        else
        {
            GlobalValues.sound = true;
            soundImage.sprite = (Sprite)Resources.Load("soundOn", typeof(Sprite));
            GameObject.Find("Sound").GetComponent<AudioSource>().enabled = GlobalValues.sound;
        }
    }


    public void Setting()
    {
        // Only status 3 shows an ad when settings open.
        if (AdManager.displayStatus == 3)
        {
            com.apptutti.ad.SuperSDK.getInstance().instl("null");
        }
        isSetting = true;
        Debug.Log("Setting");
        settingPanel.SetActive(true);
    }
    public void Cross()
    {
        isSetting = false;
        settingPanel.SetActive(false);
        // Closing the panel goes through ShowAd's status rules.
        ShowAd();
        
    }
    public void MoreGames()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Torbelia");
    }
    public void rateUs()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.torbelia.Excavator.crane.constructionsimulator");
    }
    void Loadads()
    {
    }
}
