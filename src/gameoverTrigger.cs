/*
 * Each qualifying entry finds its target object by name and starts one iTween tween of its local
 * position, eased with easeOutQuad. Only level 5 keeps state between entries, so its first entry
 * moves a different object than the later ones.
 */
using UnityEngine;

/// <summary>
/// Moves a scene piece when an belnetia-tagged object enters. The piece, axis, target and duration
/// depend on the level; levels other than 3, 4, 5 and 8 do nothing.
/// </summary>
public class gameoverTrigger : MonoBehaviour {



	/// <summary>
	/// Starts at 1 and becomes 2 after the first level-5 entry; nothing resets it, so every later
	/// level-5 entry on this instance takes the DrawCall_4 branch.
	/// </summary>
	private int level5Entry=1;	
	private void OnTriggerEnter(Collider col){

		if (col.gameObject.tag.Equals("belnetia")) {

			if(GameManager.Instance.i_CurrentLevel==3)
			{
				Debug.Log ("belnetia");
				iTween.MoveTo(GameObject.Find("DrawCall_4"), iTween.Hash("z", 483f, "easeType", iTween.EaseType.easeOutQuad, "time", 4f, "isLocal", true));
			}

            else if (GameManager.Instance.i_CurrentLevel==4)
            {
                Debug.Log ("belnetia");
				iTween.MoveTo(GameObject.Find("DrawCall13"), iTween.Hash("z", 460f, "easeType", iTween.EaseType.easeOutQuad, "time", 8f, "isLocal", true));
            }

			else if (GameManager.Instance.i_CurrentLevel==5)
			{
			Debug.Log ("belnetia");

				if(level5Entry==1)
				{	
			// Example: the first entry slides DrawCall11 to local x -19 over 3 s; any second entry
			// moves DrawCall_4 to local z 465 instead.
			iTween.MoveTo(GameObject.Find("DrawCall11"), iTween.Hash("x",-19f, "easeType", iTween.EaseType.easeOutQuad, "time", 3f, "isLocal", true));
					level5Entry=2;
				}
				else
				{
			        iTween.MoveTo(GameObject.Find("DrawCall_4"), iTween.Hash("z",465f, "easeType", iTween.EaseType.easeOutQuad, "time", 3f, "isLocal", true));
			  }
			}

			else if (GameManager.Instance.i_CurrentLevel==8)
			{
			    Debug.Log ("belnetia");
                iTween.MoveTo(GameObject.Find("DrawCall_4"), iTween.Hash("z",420f, "easeType", iTween.EaseType.easeOutQuad, "time", 4f, "isLocal", true));
			}
            }
        }
 }
