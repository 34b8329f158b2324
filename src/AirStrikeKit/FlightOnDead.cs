/*
 * Caches the attached FlightSystem in Awake and offers an empty virtual OnDead for subclasses to
 * override.
 */
using UnityEngine;

namespace AirStrikeKit
{
    /// <summary>
    /// Requiring FlightSystem keeps the GetComponent lookup in Awake from coming back null.
    /// </summary>
    [RequireComponent(typeof(FlightSystem))]
    public class FlightOnDead : MonoBehaviour
    {
        protected FlightSystem flight;

        private void Awake()
        {
            flight = GetComponent<FlightSystem>();
        }

        // Start is called before the first frame update
        void Start()
        {

        }

        public virtual void OnDead()
        {

        }
    }
}
