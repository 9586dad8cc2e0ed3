/*
 * Moves its object up 0.1 units each frame and destroys it 0.8 seconds after start.
 */
using UnityEngine;
using System.Collections;

public class FlyingScore:MonoBehaviour
{
	private void Start()
	{
		StartCoroutine(DestroySelf());
	}

	private void Update()
	{
		var position = transform.position;
		position.y += 0.1f;
		transform.position = position;
	}
	private IEnumerator DestroySelf()
	{
		yield return new WaitForSeconds(0.8f);
		Destroy(gameObject);
	}        
}
