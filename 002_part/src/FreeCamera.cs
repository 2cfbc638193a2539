using UnityEngine;

public class FreeCamera : MonoBehaviour {

	public float Speed = 10.0f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		float speedFactor = 1.0f;

		if(Input.GetKey(KeyCode.LeftShift))
		{
			speedFactor = 2.0f;
		}


		// Shift doubles the speed; Time.deltaTime keeps movement per second independent of frame
		// rate.
		transform.position += ( transform.forward * Input.GetAxis("Vertical") + transform.right * Input.GetAxis("Horizontal") ) * Speed * speedFactor * Time.deltaTime;

	}
}
