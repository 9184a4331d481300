/*
 * Shows one vial icon in the inventory UI, picked by vialNum, which callers must set before
 * calling vialPickUp.
 */
using UnityEngine;
using UnityEngine.UI;
public class Inventory : MonoBehaviour {

	public int vialNum;

	public void vialPickUp(){
		// Values outside 1 to 4 show nothing, and icons are only ever enabled here, never hidden.
		if (vialNum == 1) {
			GameObject.Find("InventoryUI/VialTexture1").GetComponent<RawImage>().enabled = true;
		} else if (vialNum == 2) {
			GameObject.Find("InventoryUI/VialTexture2").GetComponent<RawImage>().enabled = true;
		} else if (vialNum == 3) {
			GameObject.Find("InventoryUI/VialTexture3").GetComponent<RawImage>().enabled = true;
		} else if (vialNum == 4) {
			GameObject.Find("InventoryUI/VialTexture4").GetComponent<RawImage>().enabled = true;
		}
	}
}
