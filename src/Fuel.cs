/*
 * Resets fuel and score each time it is enabled, then runs a coroutine that restarts itself,
 * draining 15 to 19 fuel every 3 to 5 seconds while the car lives and ending the game when fuel
 * reaches zero.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Fuel.
/// </summary>
public class Fuel : MonoBehaviour
{
	public GameController gameController;
	public GameObject gameOver;
	public GameObject Buttons;
	
	void OnEnable ()
	{
		GameManager.Instance.Fuel = Constants.INITIAL_FUEL;
		gameController.SetFuel(GameManager.Instance.Fuel);
		GameManager.Instance.Score = 0;
		StartCoroutine (startFuelDecrement ());
	}
	
	private IEnumerator startFuelDecrement ()
	{
		
		// The check runs before the wait, so an empty tank ends the game on the next cycle: the
		// car stops, the game-over panel shows and every button is hidden.
		if (GameManager.Instance.Fuel <= 0.0f && GameManager.Instance.IsPlayerCarDead == false) {
			
			GameManager.Instance.CarSpeed = 0.0f;
			GameManager.Instance.IsPlayerCarDead = true;
			gameOver.SetActive (true);
			foreach (Transform button in Buttons.transform) {
				button.gameObject.SetActive (false);
			}
		}
		
		yield return new WaitForSeconds (Random.Range (3, 6));
		
		if (GameManager.Instance.IsPlayerCarDead == false) {
			int fuelDecrement = Random.Range (15, 20);
			GameManager.Instance.Fuel -= fuelDecrement;
			GameObject.Find ("GameController").GetComponent<GameController> ().SetFuel (GameManager.Instance.Fuel);
		}
		StartCoroutine (startFuelDecrement ());
	}
	
}
