using UnityEngine;

namespace ZenFulcrum.Track
{
    public class oppCarController : MonoBehaviour
    {
       
        TrackCart track;
        float velocity;
        // Start is called before the first frame update
        void Start()
        {

        }

        void FixedUpdate()
        {
            if (CollDetection.colSignal == true)
            {
               
                GamePlayManager.SpeedValue = 20;
                track = this.GetComponent<TrackCart>();
                    track.CurrentTrack.acceleration.targetSpeed = 20;
                    track.CurrentTrack.acceleration.maxForce = 5;
            }
        }
    }
}
