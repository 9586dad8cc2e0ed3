using UnityEngine;
using System.Collections;

/// <summary>
/// Spawns power ups, missiles and oil slicks once the travelled distance reaches their ranges
/// </summary>
public class PowerUpGenerator : MonoBehaviour 
{

    public GameObject[] powers;
    public GameObject missile;
    public GameObject oilSlick;

    private bool firstTime = true;

    // Use this for initialization
    private void Start() 
    {
        StartCoroutine(generatePowerUp());
        StartCoroutine(generateMissile());
        StartCoroutine(generateOilSlick());
    }

    /// <summary>
    /// Coroutine that handles generating power up
    /// </summary>
    private IEnumerator generatePowerUp()
    {
        while (true) 
        {
            yield return new WaitForSeconds(2);
            if (GameManager.Instance.Distance >= GameManager.Instance.PowerUpRange)
            {
                // The range rises whenever it is met, even on checks that spawn nothing below, so
                // a distance far past it is stepped through at 1500 per 2-second check.
                GameManager.Instance.PowerUpRange += 1500;
                //Only generate power when first time range meets
                //This avoids powerups keep geenrating when not meeting the range
                if (firstTime)
                {
                    firstTime = false;
                    //Generate powerup to pick up
                    Vector3 pos = new Vector3(Random.Range(-6, 6), Random.Range(-6, 6), 0) ;
                    // x and y start in -6..5, so y lands in 13.2..18.2.
                    pos.y += Constants.TRACK_HEIGHT;
                    // Random.Range with ints excludes the max, so only powers[0] and powers[1] are
                    // ever picked, and the array needs at least two entries.
                    int randomPower = Random.Range(0, 2);
                    Instantiate(powers[randomPower], pos, Quaternion.identity);
                }
            }
            else
            {
                // Spawning is rearmed only by a check where distance is below the range, so
                // back-to-back passing checks spawn once.
                firstTime = true;
            }
        }
    }

    /// <summary>
    /// Coroutine that handles generation of missile 
    /// </summary>
    private IEnumerator generateMissile()
    {
        while (true)
        {
            yield return new WaitForSeconds(1.5f);
            if (GameManager.Instance.Distance >= GameManager.Instance.MissileRange)
            {
                // If distance has jumped several steps, one missile spawns per 1.5-second check
                // until the range catches up.
                GameManager.Instance.MissileRange += 1000;
                //Generate missile
                Vector3 pos = new Vector3(Random.Range(-6, 6), Random.Range(-6, 6), 0);
                pos.y += Constants.TRACK_HEIGHT;
                Instantiate(missile, pos, Quaternion.identity);
            }
        }
    }

    /// <summary>
    /// Coroutine that handles generation of oil slick
    /// </summary>
    private IEnumerator generateOilSlick()
    {
        while (true)
        {
            yield return new WaitForSeconds(1);
            if (GameManager.Instance.Distance >= GameManager.Instance.OilSlickRange)
            {
                GameManager.Instance.OilSlickRange += 500;
                //Generate oil slick
                Vector3 pos = new Vector3(Random.Range(-6, 6), Random.Range(-6, 6), 0);
                pos.y += Constants.TRACK_HEIGHT;
                Instantiate(oilSlick, pos, Quaternion.identity);
            }
        }
    }
}
