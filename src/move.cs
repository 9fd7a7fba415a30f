/*
 * Starts cement-truck movements when a collider tagged kestrel1 enters this trigger. The current
 * level picks which truck or trucks slide along one local axis, with a linear ease. Levels 3 and
 * 10 send Cement_Truck to the same x; 7 and 8 move two trucks at once.
 */
using UnityEngine;

public class move : MonoBehaviour
{
    
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "kestrel1")
        {
            Debug.Log("kestrel");
			// Level 3 and level 10 share a target, but level 3 takes 4 s and level 10 only 1.5 s.
			if (GameManager.Instance.i_CurrentLevel == 3) {
				iTween.MoveTo (GameObject.Find ("Cement_Truck"), iTween.Hash ("x", -425.57f, "easeType", iTween.EaseType.linear, "time", 4f, "isLocal", true));
			}
			else if (GameManager.Instance.i_CurrentLevel == 6) {
				iTween.MoveTo (GameObject.Find ("Cement_Truck2"), iTween.Hash ("x", 7f, "easeType", iTween.EaseType.linear, "time", 2.7f, "isLocal", true));
			}
			else if (GameManager.Instance.i_CurrentLevel == 7) {
				iTween.MoveTo (GameObject.Find ("Cement_Truck4"), iTween.Hash ("z", 193f, "easeType", iTween.EaseType.linear, "time", 1.5f, "isLocal", true));
				iTween.MoveTo (GameObject.Find ("Cement_Truck1"), iTween.Hash ("z", 345.4f, "easeType", iTween.EaseType.linear, "time", 1.5f, "isLocal", true));
			}
			else if (GameManager.Instance.i_CurrentLevel == 8) {
				iTween.MoveTo (GameObject.Find ("Cement_Truck6"), iTween.Hash ("z", -109f, "easeType", iTween.EaseType.linear, "time", 1.1f, "isLocal", true));
				iTween.MoveTo (GameObject.Find ("Cement_Truck5"), iTween.Hash ("z", 48f, "easeType", iTween.EaseType.linear, "time", 1.1f, "isLocal", true));
			}
			else if (GameManager.Instance.i_CurrentLevel == 10) {
				iTween.MoveTo (GameObject.Find ("Cement_Truck"), iTween.Hash ("x", -425.57f, "easeType", iTween.EaseType.linear, "time", 1.5f, "isLocal", true));

			}
			else {
				// Every level not listed above falls through to here and moves Cement_Truck1 over
				// 4 s. Level 7 gives it the same target z in 1.5 s.
				Debug.Log ("kestrel333");
				iTween.MoveTo (GameObject.Find ("Cement_Truck1"), iTween.Hash ("z", 345.4f, "easeType", iTween.EaseType.linear, "time", 4f, "isLocal", true));

			}
        }
    }
}
