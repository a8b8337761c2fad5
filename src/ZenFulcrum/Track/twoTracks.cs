using UnityEngine;

namespace ZenFulcrum.Track
{
public class twoTracks : MonoBehaviour {

  public int LevelLoaded;

  public Track track;

  // Use this for initialization
  void Start () {

    // Saved "Level" defaults to 1; only an exact match with LevelLoaded relinks this piece.
    if(PlayerPrefs.GetInt("Level",1) == LevelLoaded){
      // Runs once at start, so later level changes don't reroute this piece.
      GetComponent<Track>().NextTrack = track;
    }
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}

}
