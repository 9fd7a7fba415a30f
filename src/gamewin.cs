/*
 * Spins the object named drill about its Y axis every frame while GameController.down1 is set.
 */
using UnityEngine;

public class gamewin : MonoBehaviour {
	public Transform replace;
	public static float speed = 20.0f;
	private GameObject temp;
	private GameObject temp1;
	public Vector3 currentposition; 
	public Vector3 lastpoistion;
	public float distance;
	public bool stop;
	public bool position=true;
	public bool stop1;
	// Use this for initialization
	void Start () {
	  // Replaces the initial 20, and because speed is static it applies to every instance. At 400
	  // degrees per second, one frame at 60 fps turns the drill about 6.7 degrees.
	  speed=400;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (GameController.down1) {
						GameObject.Find ("drill").transform.Rotate (0, speed * Time.deltaTime, 0);
				}
	}
}
