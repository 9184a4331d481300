/*
 * Collects a vial when the player enters its trigger: the object's name picks a slot from 1 to 4,
 * written to the Inventory on InventoryUI before vialPickUp shows that icon, then the vial is
 * destroyed.
 */
using UnityEngine;


[RequireComponent(typeof(AudioSource))]
public class PickUp : MonoBehaviour {



	public AudioClip pick;
	
	void OnTriggerEnter(Collider col) {
		if (col.gameObject.tag == "Player") {
			// Only Vial1 plays the pickup clip, at volume 0.7 at this position.
			if (gameObject.name == "Vial1"){
				AudioSource.PlayClipAtPoint (pick, transform.position, 0.7f);
				// vialNum must be set first, because vialPickUp reads it to choose the icon.
				GameObject.Find("InventoryUI").GetComponent<Inventory>().vialNum = 1;
				GameObject.Find("InventoryUI").GetComponent<Inventory>().vialPickUp();
				Destroy (gameObject);
				}
			if (gameObject.name == "Vial2") {
				GameObject.Find("InventoryUI").GetComponent<Inventory>().vialNum = 2;
				GameObject.Find("InventoryUI").GetComponent<Inventory>().vialPickUp();
				Destroy (gameObject);
			}
			if (gameObject.name == "Vial3") {
				GameObject.Find("InventoryUI").GetComponent<Inventory>().vialNum = 3;
				GameObject.Find("InventoryUI").GetComponent<Inventory>().vialPickUp();
				Destroy (gameObject);
			}
			if (gameObject.name == "Vial4") {
				GameObject.Find("InventoryUI").GetComponent<Inventory>().vialNum = 4;
				GameObject.Find("InventoryUI").GetComponent<Inventory>().vialPickUp();
				Destroy (gameObject);
			}
		}
	}
}
