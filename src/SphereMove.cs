using UnityEngine;

public class SphereMove : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		var pos = transform.localPosition;

		transform.localPosition = new Vector3(
			Mathf.Sin(AppTime.time) * 1.0f,
			pos.y,
			pos.z);
	}
}
