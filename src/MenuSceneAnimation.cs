/*
 * Animates the menu. Start spawns the first menu track and launches three coroutines that loop
 * forever by restarting themselves, using iTween to bob the title, pulse the glitter and bounce
 * the play button. Each new tween starts 0.45 or 0.5 seconds after the previous one, while tweens
 * last 0.5 to 1 second, so they overlap.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Menu scene animation.
/// </summary>
public class MenuSceneAnimation : MonoBehaviour
{
        public GameObject title;
        public GameObject glitter;
        public GameObject playButton;
        public GameObject Track1;
        
		private void Start ()
			{
                InitializeFirstTrack ();
                StartCoroutine (TitleAnimation ());
                StartCoroutine (glitterAnimation ());
                StartCoroutine (playButtonAnimation ());
        }
		
		private void InitializeFirstTrack ()
			{
                Instantiate (Track1);
        }
    
    #region ENUMERATORS
    
		private IEnumerator TitleAnimation ()
			{
                // New offsets are drawn each cycle, x from -0.5 to 0.5 and y from 0 to 0.8, moving
                // the title down and then back up.
                float xDiff = UnityEngine.Random.Range (-0.5f, 0.5f);
                float yDiff = UnityEngine.Random.Range (0f, 0.8f);
                yield return new WaitForSeconds (0.5f);
                Vector3 targetPosition = new Vector3 (title.transform.position.x + xDiff, title.transform.position.y - yDiff, title.transform.position.z);
                iTween.MoveTo (title, targetPosition, 1.0f);
                yield return new WaitForSeconds (0.5f);
                // Computed from where the title is at this moment, about halfway through the first
                // one-second tween, so the title need not return to its earlier spot.
                Vector3 targetUpPosition = new Vector3 (title.transform.position.x - xDiff, title.transform.position.y + yDiff, title.transform.position.z);
                iTween.MoveTo (title, targetUpPosition, 1.0f);                
                StartCoroutine (TitleAnimation ());
        }
		
		private IEnumerator glitterAnimation ()
			{                
				yield return new WaitForSeconds (0.4f);                
        iTween.ScaleTo (glitter, new Vector3 (0.7f, 0.7f, 1.0f), 0.5f);
                yield return new WaitForSeconds (0.45f);                
				iTween.ScaleTo (glitter, new Vector3 (1.0f, 1.0f, 1.0f), 0.5f);                
				StartCoroutine (glitterAnimation ());
		}
		
		private IEnumerator playButtonAnimation ()
			{
                yield return new WaitForSeconds (0.5f);
                Vector3 playButtonPos = playButton.transform.position;
                Vector3 targetPos = new Vector3 (playButtonPos.x, playButtonPos.y + 0.2f, playButtonPos.z);
                iTween.MoveTo (playButton, targetPos, 1.0f);
                yield return new WaitForSeconds (0.5f);
                // Built from targetPos rather than the current position, so the button goes up 0.2
                // and then back down 0.2 to exactly where it was.
                Vector3 targetUpPos = new Vector3 (targetPos.x, targetPos.y - 0.2f, targetPos.z);
                iTween.MoveTo (playButton, targetUpPos, 1.0f);
                StartCoroutine (playButtonAnimation ());
        }
    
    #endregion
    
		/// <summary>
		/// Gets the camera orthographic size.
		/// </summary>
		/// <returns>The camera orthographic size.</returns>
		private 
			float GetCameraOrthographicSize ()
			{
					// Returns the value that MenuSceneMoveTrack.Awake sets, 10.24.
					return GameManager.Instance.CameraOrthographicSize;
		}     
        
            
}
