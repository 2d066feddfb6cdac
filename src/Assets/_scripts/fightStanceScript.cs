/*
 * Bobs the object 5 units up and back down in local space, each half taking Stress seconds,
 * restarted every 2 × Stress seconds while canStance is true. MoveObject is a separate linear move
 * helper.
 */
using UnityEngine;
using Boo.Lang;
using System.Collections;

[System.Serializable]
public class fightStanceScript : MonoBehaviour {
	public fightStanceScript() {
	}
	public float posX;
	public float posY;
	public float posZ;
	public float Stress;
	public bool canStance;
	public virtual void Start() {
		InvokeRepeating("SearchForStance", 0, Stress*2);
	}
	public virtual void SearchForStance() {
		if(canStance) StartCoroutine(NormalStance());
	}
	public virtual IEnumerator NormalStance() {
		if(canStance) iTween.MoveTo(gameObject, new Hashtable() {{"y", posY + 5}, {"time", Stress}, {"isLocal", true}});
		yield return new WaitForSeconds(Stress);
		// canStance is checked again after the wait, so clearing it mid-bob leaves the object at
		// the raised height.
		if(canStance) iTween.MoveTo(gameObject, new Hashtable() {{"y", posY}, {"time", Stress}, {"isLocal", true}});
	}
	public virtual IEnumerator MoveObject(Transform thisTransform, Vector3 startPos, Vector3 endPos, float time) {
		float i = 0;
		// With time 0.5 the rate is 2, so i reaches 1 after about half a second. Lerp clamps the
		// last step, which may overshoot 1.
		float rate = 1 / time;
		while (i < 1) {
			i += Time.deltaTime * rate;
			thisTransform.localPosition = Vector3.Lerp(startPos, endPos, i);
			yield return null;
		}
	}
	public virtual void Main() {
	}
}
