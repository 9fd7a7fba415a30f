/*
 * Tracks progress on level 6 by counting the first entry into each of thirteen named Mission
 * triggers while GameController.down1 is set. The count is a static field shared by every game3
 * instance, but the per-instance check flags decide whether an entry is new. Reaching 11 brings in
 * the BeforeComplete panel and hides before; reaching 13 makes Harverest kinematic and opens the
 * level-complete dialog.
 */
using UnityEngine;
using System.Collections;

public class game3 : MonoBehaviour {
	
	/// <summary>
	/// Holds the total for all game3 objects together and is not reset by this class.
	/// </summary>
	public static int i = 0;
	/// <summary>
	/// Set inactive immediately on the hurryup path, and in every case one second later by
	/// DialogTimer.
	/// </summary>
	public GameObject before;
	/// <summary>
	/// Each flag guards one collider name in the order of the branches below, from check for
	/// colider16 to check12 for colider50.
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
		
		if (GameController.down1 && collision.tag.Equals("Mission"))
		{
			
			// Every branch also requires level 6, so on any other level no name matches and i
			// stays as it is.
			if (collision.name=="colider16" && GameManager.Instance.i_CurrentLevel==6)
			{
				if (!check)
				{
					i++;
					print (i);
					check =true;
				}
			}
			else if (collision.name=="colider26" && GameManager.Instance.i_CurrentLevel==6)
			{
				if (!check1)
				{
					i++;
					print (i);
					check1 =true;
				}
			}
			else if (collision.name=="colider37" && GameManager.Instance.i_CurrentLevel==6)
			{
				if (!check2)
				{
					i++;
					print (i);
					check2 =true;
				}
			}
			else if (collision.name=="colider46" && GameManager.Instance.i_CurrentLevel==6)
			{
				if (!check3)
				{
					i++;
					print (i);
					check3 =true;
				}
			}
			else if (collision.name=="colider17" && GameManager.Instance.i_CurrentLevel==6)
			{
				if (!check4)
				{
					i++;
					print (i);
					check4 =true;
				}
			}
			else if (collision.name=="colider27" && GameManager.Instance.i_CurrentLevel==6)
			{
				if (!check5)
				{
					i++;
					print (i);
					check5 =true;
				}
			}
			else if (collision.name=="colider38" && GameManager.Instance.i_CurrentLevel==6)
			{
				if (!check6)
				{
					i++;
					print (i);
					check6 =true;
				}
			}
			else if (collision.name=="colider47" && GameManager.Instance.i_CurrentLevel==6)
			{
				if (!check7)
				{
					i++;
					print (i);
					check7 =true;
				}
			}
			else if (collision.name=="colider18" && GameManager.Instance.i_CurrentLevel==6)
			{
				if (!check8)
				{
					i++;
					print (i);
					check8 =true;
				}
			}
			else if (collision.name=="colider28" && GameManager.Instance.i_CurrentLevel==6)
			{
				if (!check9)
				{
					i++;
					print (i);
					check9 =true;
				}	
			}
			else if (collision.name=="colider39" && GameManager.Instance.i_CurrentLevel==6)
			{
				if (!check10)
				{
					i++;
					print (i);
					check10 =true;
				}	
			}
			else if (collision.name=="colider48" && GameManager.Instance.i_CurrentLevel==6)
			{
				if (!check11)
				{
					i++;
					print (i);
					check11 =true;
				}	
			}
			else if (collision.name=="colider50" && GameManager.Instance.i_CurrentLevel==6)
			{
				if (!check12)
				{
					i++;
					print (i);
					check12 =true;
				}
			}
			// Checked after every Mission entry, so a duplicate entry while i equals 11 repeats
			// the tween and the timer. Example: colliders entered 11 times in total fire this
			// branch once; two more new ones reach the 13 branch.
			if (i == 11 && GameManager.Instance.i_CurrentLevel==6) {
				Debug.Log ("win");
				if (GameManager.Instance.hurryup)
				{
					before.SetActive(false);
					// Moves BeforeComplete to local x 0 over half a second, with EnableTimeScale
					// sent to this GameObject on completion.
					iTween.MoveTo(GameObject.Find("BeforeComplete"), iTween.Hash("x", 0f, "easeType", iTween.EaseType.easeOutQuad, "time", 0.5f, "isLocal", true, "oncomplete", "EnableTimeScale", "oncompletetarget", gameObject));
					StartCoroutine(DialogTimer());
				}
				else
				{
					iTween.MoveTo(GameObject.Find("BeforeComplete"), iTween.Hash("x", 0f, "easeType", iTween.EaseType.easeOutQuad, "time", 0.5f, "isLocal", true, "oncomplete", "EnableTimeScale", "oncompletetarget", gameObject));
					StartCoroutine(DialogTimer());
				}
			}
			else if (i == 13 && GameManager.Instance.i_CurrentLevel==6) {
				// Freezes Harverest against physics before the completion dialog is requested from
				// the GamePlay object's GameController.
				GameObject.Find ("Harverest").GetComponent<Rigidbody>().isKinematic=true;
				GameObject.Find("GamePlay").GetComponent<GameController>().ShowLevelCompleteDialog();
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Hides before after one second of scaled game time.
	/// </summary>
	public IEnumerator DialogTimer()
	{	
		yield return new WaitForSeconds(1f);
		before.SetActive(false);
	}
}
