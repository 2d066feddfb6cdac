using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class InAppBillingScript : MonoBehaviour {
	private string key;
	public InAppBillingScript() {
		key = "YOUR_GOOGLE_PLAY_LICENSE_KEY";
	}
	private string[] productsID;
	public virtual void Start() {
		GoogleIAB.init(key);
		productsID = new string[] {"coin6000", "coin20000", "coin45000", "coin6000_noads"};
		GoogleIAB.queryInventory(productsID);
	}
	public virtual void Main() {
	}
}
