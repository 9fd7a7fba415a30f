using UnityEngine;

public class pointArrow : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Runs every frame and bobs Arrow4's local y towards 0.1 and back.
        iTween.MoveTo(GameObject.Find("Arrow4"), iTween.Hash("y", .1f, "time", 1f, "islocal", true, "loopType", iTween.LoopType.pingPong, "easetype", iTween.EaseType.easeInCubic));
    }
}
