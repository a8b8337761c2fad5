/*
 * On each physics step after the static CollDetection.colSignal flag is set, fixes the shared
 * speed value at 20 and retargets this cart's current track to speed 20 with max force 5.
 */
using UnityEngine;

namespace ZenFulcrum.Track
{
    public class oppCarController : MonoBehaviour
    {
       
        TrackCart cart;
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
                cart = this.GetComponent<TrackCart>();
                    cart.CurrentTrack.acceleration.targetSpeed = 20;
                    cart.CurrentTrack.acceleration.maxForce = 5;
            }
        }
    }
}
