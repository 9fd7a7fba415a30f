/*
 * Counts first entries into sixteen named Mission triggers on level 8 while GameController.down1
 * is set, and acts at two totals. The total i is static and shared by all game4 instances; each
 * instance's check flags make every collider count once per instance. At 12 the BeforeComplete
 * panel slides in and before is hidden after a delay. At 16 Harverest becomes kinematic and the
 * level-complete dialog is shown. With one instance, that means all sixteen colliders, colider51
 * through colider66, have been entered.
 */
using UnityEngine;
using System.Collections;

public class game4 : MonoBehaviour {
	
	/// <summary>
	/// One running total for all game4 instances; this class never sets it back to 0.
	/// </summary>
	public static int i = 0;
	/// <summary>
	/// Deactivated by DialogTimer one second after the count reaches 12, and also at once when
	/// GameManager.hurryup is true.
	/// </summary>
	public GameObject before;
	/// <summary>
	/// Sixteen flags, one per collider in branch order: check for colider51, then check1 to check15
	/// for colider52 to colider66.
	/// </summary>
	public bool check =false;
	public bool check1 =false;
	public bool check2 =false;
	public bool check3 =false;
	public bool check4 =false;
	public bool check5 =false;
	public bool check6 =false;
	public bool check7 =false;
	public bool check8 =false;
	public bool check9 =false;
	public bool check10 =false;
	public bool check11 =false;
	public bool check12 =false;
	public bool check13 =false;
	public bool check14 =false;
	public bool check15 =false;
	
	public void OnTriggerEnter(Collider collision) {
		
		// An entry counts only when down1 is true and the collider is tagged Mission; otherwise
		// the whole method does nothing.
		if (GameController.down1 && collision.tag.Equals("Mission"))
		{
			
			// Names must match exactly and the level must be 8. Any other name or level falls
			// through every branch without changing i.
			if (collision.name=="colider51" && GameManager.Instance.i_CurrentLevel==8)
			{
				if (!check)
				{
					i++;
					print (i);
					check =true;
				}
			}
			else if (collision.name=="colider52" && GameManager.Instance.i_CurrentLevel==8)
			{
				if (!check1)
				{
					i++;
					print (i);
					check1 =true;
				}
			}
			else if (collision.name=="colider53" && GameManager.Instance.i_CurrentLevel==8)
			{
				if (!check2)
				{
					i++;
					print (i);
					check2 =true;
				}
			}
			else if (collision.name=="colider54" && GameManager.Instance.i_CurrentLevel==8)
			{
				if (!check3)
				{
					i++;
					print (i);
					check3 =true;
				}
			}
			else if (collision.name=="colider55" && GameManager.Instance.i_CurrentLevel==8)
			{
				if (!check4)
				{
					i++;
					print (i);
					check4 =true;
				}
			}
			else if (collision.name=="colider56" && GameManager.Instance.i_CurrentLevel==8)
			{
				if (!check5)
				{
					i++;
					print (i);
					check5 =true;
				}
			}
			else if (collision.name=="colider57" && GameManager.Instance.i_CurrentLevel==8)
			{
				if (!check6)
				{
					i++;
					print (i);
					check6 =true;
				}
			}
			else if (collision.name=="colider58" && GameManager.Instance.i_CurrentLevel==8)
			{
				if (!check7)
				{
					i++;
					print (i);
					check7 =true;
				}
			}
			else if (collision.name=="colider59" && GameManager.Instance.i_CurrentLevel==8)
			{
				if (!check8)
				{
					i++;
					print (i);
					check8 =true;
				}
			}
			else if (collision.name=="colider60" && GameManager.Instance.i_CurrentLevel==8)
			{
				if (!check9)
				{
					i++;
					print (i);
					check9 =true;
				}	
			}
			else if (collision.name=="colider61" && GameManager.Instance.i_CurrentLevel==8)
			{
				if (!check10)
				{
					i++;
					print (i);
					check10 =true;
				}	
			}
			else if (collision.name=="colider62" && GameManager.Instance.i_CurrentLevel==8)
			{
				if (!check11)
				{
					i++;
					print (i);
					check11 =true;
				}	
			}
			else if (collision.name=="colider63" && GameManager.Instance.i_CurrentLevel==8)
			{
				if (!check12)
				{
					i++;
					print (i);
					check12 =true;
				}
			}
			else if (collision.name=="colider64" && GameManager.Instance.i_CurrentLevel==8)
			{
				if (!check13)
				{
					i++;
					print (i);
					check13 =true;
				}	
			}
			else if (collision.name=="colider65" && GameManager.Instance.i_CurrentLevel==8)
			{
				if (!check14)
				{
					i++;
					print (i);
					check14 =true;
				}
			}
			else if (collision.name=="colider66" && GameManager.Instance.i_CurrentLevel==8)
			{
				if (!check15)
				{
					i++;
					print (i);
					check15 =true;
				}
			}
			
			// The count is tested after each Mission entry, including entries that added nothing.
			// So while i is 12, re-entering a collider already counted replays the slide and
			// restarts DialogTimer. Example: the 12th new collider fires this branch, and four
			// more new ones lead to the 16 branch.
			if (i == 12 && GameManager.Instance.i_CurrentLevel==8) {
				Debug.Log ("win");
				if (GameManager.Instance.hurryup)
				{
					before.SetActive(false);
					// Slides BeforeComplete to local x 0 in 0.5 s with an easeOutQuad curve; when
					// it ends, iTween calls EnableTimeScale on this GameObject.
					iTween.MoveTo(GameObject.Find("BeforeComplete"), iTween.Hash("x", 0f, "easeType", iTween.EaseType.easeOutQuad, "time", 0.5f, "isLocal", true, "oncomplete", "EnableTimeScale", "oncompletetarget", gameObject));
					StartCoroutine(DialogTimer());
				}
				else
				{
					iTween.MoveTo(GameObject.Find("BeforeComplete"), iTween.Hash("x", 0f, "easeType", iTween.EaseType.easeOutQuad, "time", 0.5f, "isLocal", true, "oncomplete", "EnableTimeScale", "oncompletetarget", gameObject));
					StartCoroutine(DialogTimer());
				}
			}
			else if (i == 16 && GameManager.Instance.i_CurrentLevel==8) {
				// Harverest's rigidbody is made kinematic so physics no longer moves it, then
				// GamePlay's GameController shows the completion dialog.
				GameObject.Find ("Harverest").GetComponent<Rigidbody>().isKinematic=true;
				GameObject.Find("GamePlay").GetComponent<GameController>().ShowLevelCompleteDialog();
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// The one-second wait uses scaled time, so a zero Time.timeScale holds before visible.
	/// </summary>
	public IEnumerator DialogTimer()
	{	
		yield return new WaitForSeconds(1f);
		before.SetActive(false);
	}
}
