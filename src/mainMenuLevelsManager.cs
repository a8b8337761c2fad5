/*
 * Handles ten level buttons. Each handler plays a tick sound, shows the loading panel, stores its
 * level number under the Level key, saves PlayerPrefs and starts loading build index 1
 * asynchronously. Every level uses that same scene, so the stored Level value is the only thing
 * that differs between buttons.
 */
using UnityEngine;
using UnityEngine.UI;

public class mainMenuLevelsManager : MonoBehaviour
{
    /// <summary>
    /// Clip played once per button press through the AudioSource on this object; if that component
    /// is missing, GetComponent returns null and the handler fails before saving the level.
    /// </summary>
    public AudioClip tick;
    public GameObject LoadingPanel, level2, level2Lock, level3, level3Lock,
                                    level4, level4Lock,
                                    level5, level5Lock,
                                    level6, level6Lock,
                                    level7, level7Lock;
	
    // Use this for initialization
    void Start () {

	}
	
	// Update is called once per frame
	void Update () {
    }
    public void L1Btn()
    {
        GetComponent<AudioSource>().PlayOneShot(tick, 1f);
        PlayerPrefs.SetInt("Level", 1);
        // Save writes the preference to disk before the scene change, so the chosen level is
        // stored even if the app stops during loading.
        PlayerPrefs.Save();
        LoadingPanel.SetActive(true);
        // The async load lets the loading panel stay visible while the scene loads in the
        // background.
        Application.LoadLevelAsync(1);
       
    }
    public void L2Btn()
    {
        GetComponent<AudioSource>().PlayOneShot(tick, 1f);
        // Unlike L1Btn, the panel is shown before Level is stored; the order has no effect since
        // both happen in the same call.
        LoadingPanel.SetActive(true);
        PlayerPrefs.SetInt("Level", 2);
        PlayerPrefs.Save();
        Application.LoadLevelAsync(1);
    }
    public void L3Btn()
    {
        GetComponent<AudioSource>().PlayOneShot(tick, 1f);
        LoadingPanel.SetActive(true);
        PlayerPrefs.SetInt("Level", 3);
        PlayerPrefs.Save();
        Application.LoadLevelAsync(1);
    }
    public void L4Btn()
    {
        GetComponent<AudioSource>().PlayOneShot(tick, 1f);
        LoadingPanel.SetActive(true);
        PlayerPrefs.SetInt("Level", 4);
        PlayerPrefs.Save();
        Application.LoadLevelAsync(1);
    }
    public void L5Btn()
    {
        GetComponent<AudioSource>().PlayOneShot(tick, 1f);
        LoadingPanel.SetActive(true);
        PlayerPrefs.SetInt("Level", 5);
        PlayerPrefs.Save();
        Application.LoadLevelAsync(1);
    }
    public void L6Btn()
    {
        GetComponent<AudioSource>().PlayOneShot(tick, 1f);
        LoadingPanel.SetActive(true);
        PlayerPrefs.SetInt("Level", 6);
        PlayerPrefs.Save();
        Application.LoadLevelAsync(1);
    }
    public void L7Btn()
    {
        GetComponent<AudioSource>().PlayOneShot(tick, 1f);
        LoadingPanel.SetActive(true);
        PlayerPrefs.SetInt("Level", 7);
        PlayerPrefs.Save();
        Application.LoadLevelAsync(1);
    }
    public void L8Btn()
    {
        GetComponent<AudioSource>().PlayOneShot(tick, 1f);
        LoadingPanel.SetActive(true);
        PlayerPrefs.SetInt("Level", 8);
        PlayerPrefs.Save();
        Application.LoadLevelAsync(1);
    }
    public void L9Btn()
    {
        GetComponent<AudioSource>().PlayOneShot(tick, 1f);
        LoadingPanel.SetActive(true);
        PlayerPrefs.SetInt("Level",9);
        PlayerPrefs.Save();
        Application.LoadLevelAsync(1);
    }
    public void L10Btn()
    {
        GetComponent<AudioSource>().PlayOneShot(tick, 1f);
        LoadingPanel.SetActive(true);
        PlayerPrefs.SetInt("Level",10);
        PlayerPrefs.Save();
        Application.LoadLevelAsync(1);
    }
}
