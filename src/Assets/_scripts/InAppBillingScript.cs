/*
 * Starts Google Play billing, queries the four coin products and listens for successful purchases.
 * A purchase enables the renderer of the GameManager buyer object at the same index as the product
 * ID, which GameManager's Update then acts on.
 */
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
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceeded;
	}
	public virtual void OnDestroy() {
		GoogleIABManager.purchaseSucceededEvent -= purchaseSucceeded;
	}
	public virtual void purchaseSucceeded(string productID) {
		GameManager manager = (GameManager)GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(GameManager));
		GameObject[] buyers = new GameObject[] {manager.buyer1, manager.buyer2, manager.buyer3, manager.buyer4};
		// The order of productsID must match buyer1 to buyer4. An ID not in the list gives index
		// -1, and the array access throws.
		buyers[System.Array.IndexOf(productsID, productID)].renderer.enabled = true;
	}
	public virtual void Main() {
	}
}
