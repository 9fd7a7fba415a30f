/*
 * Counts distinct named Mission triggers entered on level 5 while GameController.down1 is set, and
 * reacts at two milestones of that count. The count is static, so all game2 instances add to one
 * total, while each instance's own flags stop a collider from counting twice. At 11 the
 * BeforeComplete panel slides in and before is hidden; at 13 Harverest's physics is frozen and
 * GameController shows the level-complete dialog.
 */
using UnityEngine;
using System.Collections;

public class game2 : MonoBehaviour {
	
	/// <summary>
	/// Shared by every game2 instance; nothing in this class resets it, so it only grows.
	/// </summary>
	public static int i = 0;
	public GameObject before;
	/// <summary>
	/// One flag per accepted name, in branch order: check for colider13, check1 for colider23, and
	/// so on up to check12 for colider40.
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

	public void OnTriggerEnter(Collider collision) {
		
		// Colliders without the Mission tag, or any entry while down1 is false, are ignored before
		// any name is compared.
		if (GameController.down1 && collision.tag.Equals("Mission"))
		{

			if (collision.name=="colider13" && GameManager.Instance.i_CurrentLevel==5)
			{
				if (!check)
				{
					i++;
					print (i);
					check =true;
				}
			}
			else if (collision.name=="colider23" && GameManager.Instance.i_CurrentLevel==5)
			{
				if (!check1)
				{
					i++;
					print (i);
					check1 =true;
				}
			}
			else if (collision.name=="colider34" && GameManager.Instance.i_CurrentLevel==5)
			{
				if (!check2)
				{
					i++;
					print (i);
					check2 =true;
				}
			}
			else if (collision.name=="colider42" && GameManager.Instance.i_CurrentLevel==5)
			{
				if (!check3)
				{
					i++;
					print (i);
					check3 =true;
				}
			}
			else if (collision.name=="colider14" && GameManager.Instance.i_CurrentLevel==5)
			{
				if (!check4)
				{
					i++;
					print (i);
					check4 =true;
				}
			}
			else if (collision.name=="colider24" && GameManager.Instance.i_CurrentLevel==5)
			{
				if (!check5)
				{
					i++;
					print (i);
					check5 =true;
				}
			}
			else if (collision.name=="colider35" && GameManager.Instance.i_CurrentLevel==5)
			{
				if (!check6)
				{
					i++;
					print (i);
					check6 =true;
				}
			}
			else if (collision.name=="colider43" && GameManager.Instance.i_CurrentLevel==5)
			{
				if (!check7)
				{
					i++;
					print (i);
					check7 =true;
				}
			}
			else if (collision.name=="colider15" && GameManager.Instance.i_CurrentLevel==5)
			{
				if (!check8)
				{
					i++;
					print (i);
					check8 =true;
				}
			}
			else if (collision.name=="colider25" && GameManager.Instance.i_CurrentLevel==5)
			{
				if (!check9)
				{
					i++;
					print (i);
					check9 =true;
				}	
			}
			else if (collision.name=="colider36" && GameManager.Instance.i_CurrentLevel==5)
			{
				if (!check10)
				{
					i++;
					print (i);
					check10 =true;
				}	
			}
			else if (collision.name=="colider45" && GameManager.Instance.i_CurrentLevel==5)
			{
				if (!check11)
				{
					i++;
					print (i);
					check11 =true;
				}	
			}
			else if (collision.name=="colider40" && GameManager.Instance.i_CurrentLevel==5)
			{
				if (!check12)
				{
					i++;
					print (i);
					check12 =true;
				}
			}

				// This runs on every Mission entry, not only on one that just counted. While i
				// stays at 11, a repeat entry replays the slide and restarts DialogTimer. With
				// thirteen flags, i can go past 11 and reach 13.
				if (i == 11 && GameManager.Instance.i_CurrentLevel==5) {
					Debug.Log ("win");
				if (GameManager.Instance.hurryup)
				{
					before.SetActive(false);
					// Tweens BeforeComplete's local x to 0 over 0.5 s, and asks iTween to call
					// EnableTimeScale on this GameObject when the tween ends.
					iTween.MoveTo(GameObject.Find("BeforeComplete"), iTween.Hash("x", 0f, "easeType", iTween.EaseType.easeOutQuad, "time", 0.5f, "isLocal", true, "oncomplete", "EnableTimeScale", "oncompletetarget", gameObject));
					StartCoroutine(DialogTimer());
				}
				else
				{
				iTween.MoveTo(GameObject.Find("BeforeComplete"), iTween.Hash("x", 0f, "easeType", iTween.EaseType.easeOutQuad, "time", 0.5f, "isLocal", true, "oncomplete", "EnableTimeScale", "oncompletetarget", gameObject));
				StartCoroutine(DialogTimer());
					}
				}
				else if (i == 13 && GameManager.Instance.i_CurrentLevel==5) {
					// A kinematic rigidbody is no longer moved by physics, so Harverest stays
					// still under the dialog.
					GameObject.Find ("Harverest").GetComponent<Rigidbody>().isKinematic=true;
						GameObject.Find("GamePlay").GetComponent<GameController>().ShowLevelCompleteDialog();
				}
			}
		}

	// Update is called once per frame
	void Update () {
	
	}


	/// <summary>
	/// WaitForSeconds counts scaled time, so this delay stretches or halts with Time.timeScale.
	/// </summary>
	public IEnumerator DialogTimer()
	{	
		yield return new WaitForSeconds(1f);
		before.SetActive(false);
	}
}
