using UnityEngine;

namespace AirStrikeKit
{
    /// <summary>
    /// The plane's flight component that FlightOnDead requires.
    /// </summary>
    public class FlightSystem : MonoBehaviour
    {
    }
}
