/*
 * Handles trigger entries on the collider this script is on and places loads by tag and current
 * level. On levels 3, 7 and 8, each recognised tag hides a guide arrow, shows a placed object,
 * destroys the first child of lock1 and a named collider, clears lock1's TruckTrigger.check and
 * counts one drop. The second drop schedules wait, which opens GameController's level-complete
 * dialog. Level 6 uses its own two-step count on the "Mission" tag.
 */
using UnityEngine;

public class level : MonoBehaviour {
    public Vector3 pos;
    public Vector3 rot;
    public bool check,check1;
		public GameObject boxes,boxes1,boxes2,boxes3,boxes4,boxes5,boxes6;
    public GameObject unloadingbox;
    public GameObject sidew1,sidew2,sidew3,sidew4;
    public GameObject slab1,slab2;
    public GameObject arrow,arrow2,wallar,wallar2;
    public GameObject arrow81,arrow82;
		/// <summary>
		/// drops is only raised by the level 3, 7 and 8 branches below.
		/// </summary>
		private int drops;
private int level6Drop=1;
	// Use this for initialization
	void Start () {
        check1 = false;
	}

    public void OnTriggerEnter(Collider collision)
    {
        // Level 3 takes tags "1" and "3". The else-if means a single entry can count only one of
        // the two.
        if (collision.tag == "1"&& GameManager.Instance.i_CurrentLevel == 3)
        {
            Debug.Log("1");
           
            // Each drop removes lock1's child at index 0, so lock1 needs one child per drop.
            // GetChild(0) throws if it has none.
            Destroy((GameObject.Find("lock1").transform.GetChild(0)).gameObject);
            arrow.SetActive(false);
                    boxes.SetActive(true);
			drops++;
			Debug.Log (""+ drops);
                    Destroy(GameObject.Find("B_slab1Collider"));
            GameObject.Find("lock1").GetComponent<TruckTrigger>().check = false;
        }
        else if (collision.tag == "3" && GameManager.Instance.i_CurrentLevel == 3)
        {
            Debug.Log("3");
            Destroy((GameObject.Find("lock1").transform.GetChild(0)).gameObject);
            arrow2.SetActive(false);
            boxes2.SetActive(true);
            drops++;
            Debug.Log("" + drops);
            Destroy(GameObject.Find("B_slab3Collider"));
            GameObject.Find("lock1").GetComponent<TruckTrigger>().check = false;
        }
		// Level 7 reuses tags "1" and "3" but shows the side walls sidew1 and sidew3 instead.
		if (collision.tag == "1"&& GameManager.Instance.i_CurrentLevel == 7)
        {
            Debug.Log("1");
           
            Destroy((GameObject.Find("lock1").transform.GetChild(0)).gameObject);
            wallar.SetActive(false);
                    sidew1.SetActive(true);
					drops++;
			Debug.Log (""+ drops);
                    Destroy(GameObject.Find("sidewallcollider1"));

            GameObject.Find("lock1").GetComponent<TruckTrigger>().check = false;
        }
        // Level 8 uses tags "11" and "2" for slab1 and slab2.
        if (collision.tag == "11" && GameManager.Instance.i_CurrentLevel == 8)
        {
            Debug.Log("1");

            Destroy((GameObject.Find("lock1").transform.GetChild(0)).gameObject);
            arrow81.SetActive(false);
                    slab1.SetActive(true);
			drops++;
			Debug.Log (""+ drops);
                    Destroy(GameObject.Find("B_slab1Collider1"));

            GameObject.Find("lock1").GetComponent<TruckTrigger>().check = false;
        }
        if (collision.tag == "2" && GameManager.Instance.i_CurrentLevel == 8)
        {
            Debug.Log("2");

            Destroy((GameObject.Find("lock1").transform.GetChild(0)).gameObject);
            arrow82.SetActive(false);
                    slab2.SetActive(true);
			drops++;
			Debug.Log (""+ drops);
                    Destroy(GameObject.Find("B_slab2Collider"));
            GameObject.Find("lock1").GetComponent<TruckTrigger>().check = false;
        }
        if (collision.tag == "3" && GameManager.Instance.i_CurrentLevel == 7)
        {
            Debug.Log("3");
            Destroy((GameObject.Find("lock1").transform.GetChild(0)).gameObject);

            sidew3.SetActive(true);
            wallar2.SetActive(false);
					drops++;
			Debug.Log (""+ drops);
            Destroy(GameObject.Find("sidewallcollider3"));
            GameObject.Find("lock1").GetComponent<TruckTrigger>().check = false;
        }
		// drops counts the drops across all tags: 0, then 1, then 2. At 2 the dialog opens one second
		// later, and drops moves on to 3 so that later trigger entries do not open it again.
		if (drops == 2 && GameManager.Instance .i_CurrentLevel==3)
        {
			Invoke ("wait",1f);
			drops++;
		}if (drops == 2 && GameManager.Instance .i_CurrentLevel==7)
        {
			Invoke ("wait",1f);
			drops++;
		}	
		if (drops ==2 && GameManager.Instance .i_CurrentLevel==8)
        {
			Invoke ("wait",1f);
			drops++;
		}

        // Level 6 counts with level6Drop instead of drops. The first entry shows boxes4, releases
        // lock1 and sets level6Drop to 2. The next entry shows boxes5, sets level6Drop to 3 and
        // opens the dialog after 2 s; later entries do nothing.
        if (collision.tag == "Mission") 
        {
            // check1 is set to true right before the test, so entry depends only on the level
            // being 6.
            check1 = true;
            if (check1 && GameManager.Instance.i_CurrentLevel == 6)
            {
                if (level6Drop == 1)
                {
                    unloadingbox.SetActive(false);
                    Destroy((GameObject.Find("lock1").transform.GetChild(0)).gameObject);
                    boxes4.SetActive(true);
                    check1 = false;
                    level6Drop = 2;
                    GameObject.Find("lock1").GetComponent<TruckTrigger>().check = false;
                }
                else if (level6Drop == 2)
                {
                    // Unlike the first step, this step leaves TruckTrigger.check as it is.
                    unloadingbox.SetActive(false);
                    Destroy((GameObject.Find("lock1").transform.GetChild(0)).gameObject);
                    boxes5.SetActive(true);
                    level6Drop = 3;
                    Invoke("wait", 2f);
                }
            }
        }
        
    }
    // Update is called once per frame
    void Update () {
	
	}

    /// <summary>
    /// Reads the level when it runs, 1 or 2 s after it was scheduled. On level 6 it also shows
    /// boxes6 and calls the dialog a second time.
    /// </summary>
    void wait()
    {
        GameObject.Find("GamePlay").GetComponent<GameController>().ShowLevelCompleteDialog();
		if (GameManager.Instance .i_CurrentLevel==6){
			boxes6.SetActive(true);
			GameObject.Find("GamePlay").GetComponent<GameController>().ShowLevelCompleteDialog();
		}
    }
}
