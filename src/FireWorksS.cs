/*
 * Places a fireworks object at Posx/Posy on start and destroys it once it is more than
 * Screen.height/40 units below the view's y. For example, a 600 pixel screen gives 15 units.
 */
using UnityEngine;

public class FireWorksS : MonoBehaviour {

	private GameObject thisGameObject;
	public float Posx;
	public float Posy;

	void Awake() {
		thisGameObject = gameObject;
	}
	
	void Start () {
		Vector3 position = new Vector3(Posx, Posy, 0f);
		thisGameObject.transform.position = position;
	}
	
	public void Update () {

		if (thisGameObject.transform.position.y < OT.view.position.y - Screen.height/40) {
			Kill();
		}


	}

	public void Kill() {
		thisGameObject.tag = "Untagged";
		Destroy (thisGameObject);
	}
}
