/*
 * Runs a level-select screen. On start it locks every level button except the first, then unlocks
 * buttons up to the saved completed-level count. Each LevelN handler stores the chosen level in
 * PlayerPrefs, shows a loading object and loads the scene whose build index is one above the level
 * number. It then shows an interstitial unless the Rem_ads flag is set.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelSelection : MonoBehaviour
{
    /// <summary>
    /// Highest completed level read from PlayerPrefs; GetInt yields 0 when the key is missing, so a
    /// fresh install unlocks only the first button.
    /// </summary>
    int CompletedLevel;
    public GameObject loading;
    public Button[] levels;

    private void Start() {
        CompletedLevel = PlayerPrefs.GetInt("LevelCompleted");
        Debug.Log("player prefs value"+ PlayerPrefs.GetInt("Rem_ads"));
        // Index 0 is skipped so the first level stays playable whatever was saved.
        for (int i = 1; i < levels.Length; i++)
        {
            levels[i].interactable = false;
        }
        updateLevels();
        PlayerPrefs.SetInt("FirstLoad", 0);
        loading.SetActive(false);
    }
    // Update is called once per frame
    void Update()
    {
        
    }
    public void Level1()
    {
        PlayerPrefs.SetInt("Level", 1);
        loading.SetActive(true);
        // Level 1 maps to build index 2; LoadScene takes effect after this frame, so the ad calls
        // below still run.
        SceneManager.LoadScene(2);
        if (PlayerPrefs.GetInt("Rem_ads") == 0)
        {
            AdsManager.instance.ShowInterstitial();
            AdsManager.instance.RequestInterstitial();
        }
    }
    public void Level2()
    {
        PlayerPrefs.SetInt("Level", 2);
        loading.SetActive(true);
        SceneManager.LoadScene(3);
        if (PlayerPrefs.GetInt("Rem_ads") == 0)
        {
            AdsManager.instance.ShowInterstitial();
            AdsManager.instance.RequestInterstitial();
        }
    }
    public void Level3()
    {
        PlayerPrefs.SetInt("Level", 3);
        loading.SetActive(true);
        SceneManager.LoadScene(4);
        if (PlayerPrefs.GetInt("Rem_ads") == 0)
        {
            AdsManager.instance.ShowInterstitial();
            AdsManager.instance.RequestInterstitial();
        }
    }
    public void Level4()
    {
        PlayerPrefs.SetInt("Level", 4);
        loading.SetActive(true);
        SceneManager.LoadScene(5);
        if (PlayerPrefs.GetInt("Rem_ads") == 0)
        {
            AdsManager.instance.ShowInterstitial();
            AdsManager.instance.RequestInterstitial();
        }
    }
    public void Level5()
    {
        PlayerPrefs.SetInt("Level", 5);
        loading.SetActive(true);
        SceneManager.LoadScene(6);
        if (PlayerPrefs.GetInt("Rem_ads") == 0)
        {
            AdsManager.instance.ShowInterstitial();
            AdsManager.instance.RequestInterstitial();
        }
    }
    public void Level6()
    {
        PlayerPrefs.SetInt("Level", 6);
        loading.SetActive(true);
        SceneManager.LoadScene(7);
        if (PlayerPrefs.GetInt("Rem_ads") == 0)
        {
            AdsManager.instance.ShowInterstitial();
            AdsManager.instance.RequestInterstitial();
        }
    }
    void updateLevels()
    {

        if (CompletedLevel > 0)
        {
            // Both bounds matter: with CompletedLevel 2 and six buttons, indices 1 and 2 unlock; a
            // saved value of 9 stops at index 5.
            for (int i = 1; i <= CompletedLevel && i < levels.Length; i++)
            {
                levels[i].interactable = true;
            }
            
        }
    }
    void callAd()
    {
        loading.SetActive(true);
    }
}
