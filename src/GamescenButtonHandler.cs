/*
 * Handles the in-game buttons. Pause toggles Time.timeScale between 0 and 1 and swaps the button
 * sprite, restart and menu load scenes by name, and the other buttons open the rating page or call
 * Ads. Start asks Ads to cache a video.
 */
using UnityEngine;

#region GAMESCENE_BUTTON_HANDLER_CLASS
/// <summary>
/// Gamescen button handler.
/// </summary>
public class GamescenButtonHandler : MonoBehaviour {
    public  GameObject playerCar;
    public  Sprite pauseSprite;
	public  Sprite playSprite;
	public  SpriteRenderer pauseButton;


		private void Start ()
		{
               
                Ads.Instance.CacheVideo();
        }
        
        /// <summary>
        /// Raises the pause button clicked event.
        /// </summary>
		public void OnPauseButtonClicked ()
		{
                
                // A time scale of 0 is the paused state, so this branch resumes play; the fire
                // particle shows again only when SpeedType is "HighSpeed", while pausing always
                // hides it.
                if (Time.timeScale == 0f) {
                        Time.timeScale = 1.0f;
                        pauseButton.sprite = pauseSprite;
						
                        if (GameManager.Instance.SpeedType == "HighSpeed") {
                                playerCar.transform.FindChild ("FireParticle").renderer.enabled = true;
                        }
						
						
						
                } else {
                        Time.timeScale = 0.0f;	
                        playerCar.transform.FindChild ("FireParticle").renderer.enabled = false;
						pauseButton.sprite = playSprite;
                }
                
                
        }
        
        
        
        /// <summary>
        /// Raises the restart button clicked event.
        /// </summary>
		public void OnRestartButtonClicked ()
		{
                // Restores normal time before loading, since restart can be pressed while paused.
                Time.timeScale = 1.0f;
                Application.LoadLevel ("GamePlay");
        }
        
        /// <summary>
        /// Raises the menu button clicked event.
        /// </summary>
		public void OnMenuButtonClicked ()
		{                
                Application.LoadLevel ("MenuScene");
        }
        
        public void OnRate ()
        {
                Application.OpenURL ("market://details?id=com.spy.car.road.riot.traffic.rivals");
        }
        
        public void OnFreeGames ()
        {   
                 Ads.Instance.ShowMoreApps();
        }
}
#endregion
