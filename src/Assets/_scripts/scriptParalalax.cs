/*
 * Scrolls the main texture from elapsed time, by -speedX/2 in x and speedY/2 in y per second. The
 * offset is set from Time.time rather than added to each frame.
 */
using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class scriptParalalax : MonoBehaviour {
	public scriptParalalax() {
		speedX = 0.0001f;
		speedY = 0.0001f;
	}
	public float speedX = 0.0001f;
	public float speedY = 0.0001f;
	public virtual void Start() {
	}
	public virtual void Update() {
		Vector2 offset = new Vector2(-speedX * Time.time/2, speedY * Time.time/2);
		renderer.material.mainTextureOffset = offset;
	}
	public virtual void Main() {
	}
}
