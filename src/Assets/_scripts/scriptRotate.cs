/*
 * Spins the object about its z axis at 20 degrees per second by rewriting the z Euler angle every
 * frame.
 */
using Boo.Lang;
using UnityEngine;

[System.Serializable]
public class scriptRotate : MonoBehaviour {
	public scriptRotate() {
	}
	public virtual void Start() {
	}
	public virtual void Update() {
		float zRotated = transform.rotation.eulerAngles.z + Time.deltaTime * 20;
		Quaternion tempRot = transform.rotation;
		Vector3 tempRotVal = tempRot.eulerAngles;
		tempRotVal.z = zRotated;
		tempRot.eulerAngles = tempRotVal;
		transform.rotation = tempRot;
	}
	public virtual void Main() {
	}
}
