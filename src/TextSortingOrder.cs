using UnityEngine;

public class textSortingOrder : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Needs a MeshRenderer on the same object. Order 100 draws it above lower orders in the
        // same sorting layer.
        GetComponent<MeshRenderer>().sortingOrder = 100;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
