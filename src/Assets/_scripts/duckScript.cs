/*
 * Runs the duck target of the third training. Once StartDuck arms it, the duck moves right each
 * physics step. A hit or an escape sends it back to the left edge at a random height and changes
 * its lives and speed, with the count shown on the duckLeft text. When lives reach 0, movement
 * stops and the main camera's GameManager runs SetWinTraining3.
 */
using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class duckScript : MonoBehaviour {
	public duckScript() {
		duckLives = 30;
		duckSpeed = 100;
	}
	private int duckLives = 30;
	private bool canStartGame;
	public float duckSpeed = 100;
	public virtual void Start() {
	}
	public virtual void FixedUpdate() {
		if(canStartGame) {
			// Moves right by duckSpeed units per second of physics time, in the object's own
			// space.
			if(duckLives > 0) transform.Translate(Time.fixedDeltaTime * duckSpeed, 0, 0);
			else {
				canStartGame = false;
				StartCoroutine(((GameManager)GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(GameManager))).SetWinTraining3());
			}
			// Passing local x 500 counts as an escape. This check still runs on the frame in which
			// lives reach 0.
			if(transform.localPosition.x >= 500) LoseDuck();
		}
	}
	public virtual void GetHit() {
		// With int arguments, Random.Range excludes the upper bound, so y falls between -290 and
		// 449.
		float randomY = Random.Range(-290, 450);
		transform.localPosition = new Vector3(transform.localPosition.x, randomY, transform.localPosition.z);
		transform.localPosition = new Vector3(-500, transform.localPosition.y, transform.localPosition.z);
		// The first hit, at 30 lives, leaves the speed unchanged; each later hit adds 35. After
		// three hits the speed is 100 + 35 + 35 = 170.
		if(duckLives < 30) duckSpeed += 35;
		duckLives -= 1;
		((TextMesh) GameObject.FindGameObjectWithTag("duckLeft").GetComponent(typeof(TextMesh))).text = "x" + duckLives;
	}
	public virtual void LoseDuck() {
		float randomY = Random.Range(-290, 450);
		transform.localPosition = new Vector3(transform.localPosition.x, randomY, transform.localPosition.z);
		transform.localPosition = new Vector3(-500, transform.localPosition.y, transform.localPosition.z);
		// An escape takes 35 off the speed, never below 100, and adds a life with no cap, so the
		// count can rise above 30.
		duckSpeed -= 35;
		if(duckSpeed < 100) duckSpeed = 100;
		duckLives += 1;
		((TextMesh) GameObject.FindGameObjectWithTag("duckLeft").GetComponent(typeof(TextMesh))).text = "x" + duckLives;
	}
	public virtual void StartDuck() {
		duckLives = 30;
		duckSpeed = 100;
		((TextMesh) GameObject.FindGameObjectWithTag("duckLeft").GetComponent(typeof(TextMesh))).text = "x" + duckLives;
		float randomY = Random.Range(-290, 450);
		transform.localPosition = new Vector3(transform.localPosition.x, randomY, transform.localPosition.z);
		transform.localPosition = new Vector3(-500, transform.localPosition.y, transform.localPosition.z);
		canStartGame = true;
	}
	public virtual void Main() {
	}
}
