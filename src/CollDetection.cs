/*
 * Sets shared static flags from trigger hits: a "TrEngine" entering a "ColOver" object sets
 * colOver, entering a "ColSignal" object sets colSignal, and a "ColOver" object entering a
 * "ColSignal" object clears colSignal.
 */
using UnityEngine;

public class CollDetection : MonoBehaviour {

    /// <summary>
    /// Static, so all instances share both flags, and each instance's Start resets them to false.
    /// </summary>
    public static bool colOver;
    public static bool colSignal;

   // Use this for initialization
    void Start () {
        colOver = false;
        colSignal = false;
        }
    
    // Update is called once per frame
    void Update () {


    }

    void OnTriggerEnter(Collider col)
    {

        if (col.transform.CompareTag("TrEngine") && gameObject.CompareTag("ColOver"))
        {
            colOver = true;
            print("gameOVer");
        }
        if (col.transform.CompareTag("TrEngine") && gameObject.CompareTag("ColSignal"))
        {
            colSignal = true;
            
        }



        if (col.transform.CompareTag("ColOver") && gameObject.CompareTag("ColSignal"))
        {
            colSignal = false;
        }
    }

    

}
