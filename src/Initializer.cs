using UnityEngine;

/// <summary>
/// Initializer.
/// </summary>
public class Initializer : MonoBehaviour
{

        /// <summary>
        /// Gameobject Ads.
        /// </summary>
        public GameObject Ads;

        /// <summary>
        /// Start is called on the frame when a script is enabled just before 
        /// any of the Update methods is called the first time.
        /// </summary>
        private void Start()
        {
                Screen.sleepTimeout = SleepTimeout.NeverSleep;
                // Looks the object up by name so only one Ads object exists. The clone is renamed
                // because Instantiate adds "(Clone)" to the name, and the lookup would then miss
                // it.
                if (GameObject.Find("Ads") == null)
                {
                      GameObject objAds = Instantiate(Ads) as GameObject;
                      objAds.name = "Ads";					       
                }
        }
}
