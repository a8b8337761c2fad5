// Stand-in for the ZenFulcrum Track asset: the fields these scripts set and read; it moves no cart.
using UnityEngine;

namespace ZenFulcrum.Track
{
    public class Track : MonoBehaviour
    {
        public Track NextTrack;
        public Acceleration acceleration = new Acceleration();

        public class Acceleration
        {
            public float targetSpeed;
            public float maxForce;
        }
    }

    public class TrackCart : MonoBehaviour
    {
        public Track CurrentTrack;
    }
}
