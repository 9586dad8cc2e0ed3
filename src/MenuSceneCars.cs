/*
 * Every 0.2 seconds, sends the next of the first three cars in turn to a random height over a
 * three-second iTween move, looping forever by restarting the coroutine.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Menu scene cars.
/// </summary>
public class MenuSceneCars : MonoBehaviour
{
        public GameObject[] cars;
        private int carCounter;
                
        // Use this for initialization
		private void Start ()
			{
                StartCoroutine (moveCarAnimationVectically ());
        }
        
        
		private void MoveCar (GameObject car, Vector3 from, Vector3 to)
			{
				
                iTween.MoveTo (car, to, 3.0f);
				
        }
        
    #region ENUMERATORS

		
		private IEnumerator moveCarAnimationVectically ()
			{
		
                yield return new WaitForSeconds (0.2f);              
                // Integer Range excludes the upper bound, so y runs from -8 to -2 before it is
                // scaled by 10.24 over the default orthographic size.
                float randomY = UnityEngine.Random.Range (-8, -1);
                Vector3 toPos = new Vector3 (cars [carCounter].transform.position.x, randomY, 0.0f);
                toPos.y = toPos.y * GetCameraOrthographicSize () / Constants.DEFAULT_CAMERA_ORTHOGRAPHIC_SIZE;
                MoveCar (cars [carCounter], cars [carCounter].transform.position, toPos);
                carCounter++;
                // Wraps after index 2, so cars needs at least three entries, and any entries past
                // those three are never moved.
                if (carCounter == 3) {
                        carCounter = 0;
                }
                StartCoroutine (moveCarAnimationVectically ());            
        }

    #endregion

		
		private 
			float GetCameraOrthographicSize ()
			{		
				return 10.24f;
		}
}
