/*
 * Moves a missile along its own up axis each frame. When it strikes a car-tagged or pit-tagged
 * object, it removes that object, plays a crash sound and shows a wreck drifting down for about a
 * second. After 0.3 s it adds and displays a colour-coded score, unless the player car is dead.
 * The missile removes itself two seconds after a hit or after falling below y 10.5.
 */
using UnityEngine;
using System.Collections;

public class Missile : MonoBehaviour {
	public float speed;
	
	public GameObject carAccident;
	public tk2dTextMesh flyingScore;
	
	private GameObject gameController;
	private bool isHit;
	
	private Transform myTransform;
	
	/// <summary>
	/// Looked up on each enable so FlyScore can call SetScore.
	/// </summary>
	void OnEnable() {
		gameController = GameObject.Find("GameController");
	}
	
	void Start() {
		myTransform = transform;
	}
	
	void Update () {
		if (isHit || myTransform.position.y < 10.5f) {
			// Called every frame once the condition holds; the 2 s delay outlasts the 1 s wreck
			// loop and the 0.3 s score wait, which are coroutines that stop when this object is
			// destroyed.
			Destroy(gameObject, 2);
		}
		
		myTransform.Translate(myTransform.up * Time.deltaTime * speed);
	}
	
	void OnCollisionEnter2D(Collision2D other) {
		if (other.transform.CompareTag("WhiteCar") || other.transform.CompareTag("RedCar") || other.transform.CompareTag("SkyBlueCar") || other.transform.CompareTag("Pit")) {
			StartCoroutine("MissileCoroutine", other);
		}
	}
	
	IEnumerator MissileCoroutine(Collision2D other) {
		isHit = true;
		
		// Hiding the sprite and disabling the collider make the missile vanish and stop further
		// collisions, while the object stays alive for its coroutines.
		myTransform.GetComponent<SpriteRenderer>().enabled = false;
		collider2D.enabled = false;
		
		Destroy(other.gameObject);
		SoundManager.Instance.PlayAccidentSound();
		
		StartCoroutine(FlyScore(myTransform, other.collider.tag));

		GameObject carAccidentClone = (GameObject) Instantiate(carAccident, myTransform.position, Quaternion.identity);
		
		float i = 0.0f;
        // Moves the wreck down at half the missile's speed, one step per frame, until about one
        // second of frame time has added up.
        while (i < 1.0f) {
            i += Time.deltaTime;
			
			carAccidentClone.transform.Translate(Vector3.down * Time.deltaTime * speed * 0.5f);
			
            yield return 0;
        }

		Destroy(carAccidentClone);
	}
	
	IEnumerator FlyScore(Transform car, string tag) {
		yield return new WaitForSeconds(0.3f);
		
		if (!GameManager.Instance.IsPlayerCarDead) {
			tk2dTextMesh flyingScoreClone = (tk2dTextMesh) Instantiate(flyingScore, car.position, Quaternion.identity);
			
			// A Pit tag matches no branch, so its clone is spawned with no score added.
			if (tag == "WhiteCar") {
				gameController.GetComponent<GameController>().SetScore(Constants.WHITE_CAR_OVERTAKE_SCORE);
				flyingScoreClone.text = Constants.WHITE_CAR_OVERTAKE_SCORE.ToString();
			}
			else if (tag == "SkyBlueCar") {
				flyingScoreClone.color = Color.cyan;
				
				gameController.GetComponent<GameController>().SetScore(Constants.BLUE_CAR_OVERTAKE_SCORE);
				flyingScoreClone.text = Constants.BLUE_CAR_OVERTAKE_SCORE.ToString();
			}
			else if (tag == "RedCar") {
				flyingScoreClone.color = Color.red;
				
				gameController.GetComponent<GameController>().SetScore(Constants.RED_CAR_OVERTAKE_SCORE);
				flyingScoreClone.text = Constants.RED_CAR_OVERTAKE_SCORE.ToString();
			}
		}
	}
}
