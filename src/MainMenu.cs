/*
 * Runs the main menu. On start it slides the buttons and logo toward their target markers with
 * spring tweens, then shows the menu panel and hides the level panel. Play and Back swap those two
 * panels and show an interstitial, then request the next one, unless Remove_Ads has set Rem_ads to
 * 1. Other handlers open store pages, toggle this object's AudioSource and start a rewarded video.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour
{
    public GameObject RemoveAds, RateUs, playButton, moreButton, playTarget, moreTarget, soundButton, RateusPos, remAdsPos, Logo, LogoPOS, mainMenuPanel, levelPanel;

    bool videoCheck;

    private void OnEnable()
    {

    }
    private void OnDisable()
    {

    }
    // Start is called before the first frame update
    void Start()
    {
        // The += moves the target marker itself two units left, and that shifted position becomes
        // the tween destination.
        iTween.MoveTo(playButton, iTween.Hash("position", playTarget.transform.position += Vector3.left * 2, "easetype", "spring", "time", 2.0f));
        iTween.MoveTo(moreButton, iTween.Hash("position", moreTarget.transform.position += Vector3.left * 2, "easetype", "spring", "time", 2.0f));
        // RemoveAds is sent to RateusPos and RateUs to remAdsPos.
        iTween.MoveTo(RemoveAds, iTween.Hash("position", RateusPos.transform.position += Vector3.left * 2, "easetype", "spring", "time", 2.0f));
        iTween.MoveTo(RateUs, iTween.Hash("position", remAdsPos.transform.position += Vector3.left * 2, "easetype", "spring", "time", 2.0f));
        iTween.MoveTo(Logo, iTween.Hash("position", LogoPOS.transform.position += Vector3.left * 2, "easetype", "spring", "time", 2.0f));
        // Resets time to normal speed so tweens and physics run even if a previous scene left it
        // at zero.
        Time.timeScale = 1;
        mainMenuPanel.SetActive(true);
        levelPanel.SetActive(false);

        videoCheck = false;

    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void Play()
    {
        mainMenuPanel.SetActive(false);
        levelPanel.SetActive(true);
        if (PlayerPrefs.GetInt("Rem_ads") == 0)
        {
            AdsManager.instance.ShowInterstitial();
            AdsManager.instance.RequestInterstitial();
        }
    }
    public void Back()
    {
        mainMenuPanel.SetActive(true);
        levelPanel.SetActive(false);
        if (PlayerPrefs.GetInt("Rem_ads") == 0)
        {
            AdsManager.instance.ShowInterstitial();
            AdsManager.instance.RequestInterstitial();
        }
    }
    public void MoreGames()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Calvetec");
    }

    public void SoundOn()
    {
        // Disabling the AudioSource silences this object's sound; SoundOFF re-enables it.
        this.gameObject.GetComponent<AudioSource>().enabled = false;
    }
    public void SoundOFF()
    {
        this.gameObject.GetComponent<AudioSource>().enabled = true;
    }

    public void RewardedVideo()
    {
        Debug.Log("rewarded video Shown");
        AdsManager.instance.ShowRewardBasedVideo();
        AdsManager.instance.RequestRewardBasedVideo();
        // Set after the ad is shown; RewardedVideo_Completed logs and then checks it with an empty
        // branch.
        videoCheck = true;
    }
    void RewardedVideo_Completed()
    {
        Debug.Log("rewarded video completed");
        if (videoCheck)
        {
        }
    }
    public void Remove_Ads()
    {
        PlayerPrefs.SetInt("Rem_ads", 1);
    }
    public void RateUS()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.calvetec.train.driving.simulation.train");
    }
}
