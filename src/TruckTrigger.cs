/*
 * Snaps a truck-trigger object into a fixed pose the first time it touches this object's trigger
 * collider, with the target parent and pose chosen by GameManager's current level. Start clears
 * the check latch and OnTriggerEnter sets it, so only one matching contact is handled.
 */
using UnityEngine;

public class TruckTrigger : MonoBehaviour {

    /// <summary>
    /// The one-shot latch for OnTriggerEnter; nothing shown sets it back to false after the first
    /// match.
    /// </summary>
    public bool check;
    /// <summary>
    /// Both objects are activated only by the level 2 branch.
    /// </summary>
    public GameObject boxe;
    public GameObject truck;
    int i = 1;
	// Use this for initialization
	void Start () {
	
        check = false;
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Each level branch looks up its parent by name, reparents the entering collider's object
    /// under it, then poses the parent's child at index 0, which is the reparented object only when
    /// that parent had no other children.
    /// </summary>
    void OnTriggerEnter(Collider trigger)
    {
        if (trigger.tag == "trucktrigger" && !check)
        {
            Debug.Log("trigger");
            // The latch is set before the level checks, so on a level with no branch (such as 3)
            // the contact is still used up and nothing moves.
            check = true;
            Debug.Log("qqq");
            if (GameManager.Instance.i_CurrentLevel==1)
            {
                trigger.gameObject.transform.parent = GameObject.Find("lock").transform;
                GameObject.Find("lock").transform.GetChild(0).gameObject.transform.localPosition = new Vector3(0f, 0f, 0f);
                GameObject.Find("lock").transform.GetChild(0).gameObject.transform.localRotation = Quaternion.Euler(-90f, 78, 0);
            }
            else if (GameManager.Instance.i_CurrentLevel== 2)
            {
                Debug.Log("3");
                trigger.gameObject.transform.parent = GameObject.Find("cutt").transform;
                GameObject.Find("cutt").transform.GetChild(0).gameObject.transform.localPosition = new Vector3(0f, 0f, 0f);
                GameObject.Find("cutt").transform.GetChild(0).gameObject.transform.localRotation = Quaternion.Euler(0, 0, 0);
                // Level 2 destroys the object it just reparented and posed.
                Destroy(trigger.gameObject);
                boxe.SetActive(true);
                truck.SetActive(true);
                // The level ends its snap by switching on the start component found on "cutt".
                GameObject.Find("cutt").GetComponent<start>().enabled = true;
            }
            else if (GameManager.Instance.i_CurrentLevel == 5)
            {
                trigger.gameObject.transform.parent = GameObject.Find("lock").transform;
                GameObject.Find("lock").transform.GetChild(0).gameObject.transform.localPosition = new Vector3(0f, -5.3f, -0.77f);
                GameObject.Find("lock").transform.GetChild(0).gameObject.transform.localRotation = Quaternion.Euler(0, 90, 0);
                Debug.Log("5");
            }
            else if (GameManager.Instance.i_CurrentLevel == 6)
            {
                Debug.Log("ddd");
                trigger.gameObject.transform.parent = GameObject.Find("lock1").transform;
                GameObject.Find("lock1").transform.GetChild(0).gameObject.transform.localPosition = new Vector3(0f, -5.4f, 0f);
                GameObject.Find("lock1").transform.GetChild(0).gameObject.transform.localRotation = Quaternion.Euler(0, 97f, 0);
            }
            else if (GameManager.Instance.i_CurrentLevel == 7)
            {
                Debug.Log("ddd");
                trigger.gameObject.transform.parent = GameObject.Find("lock1").transform;
                GameObject.Find("lock1").transform.GetChild(0).gameObject.transform.localPosition = new Vector3(1f, -6.7f, -0.2f);
                GameObject.Find("lock1").transform.GetChild(0).gameObject.transform.localRotation = Quaternion.Euler(0, 15, 0);
                // After posing, this branch turns off the TruckTrigger component on "lock1".
                GameObject.Find("lock1").GetComponent<TruckTrigger>().enabled = false;
            }
            else if (GameManager.Instance.i_CurrentLevel == 8)
            {
                Debug.Log("ddd");
                trigger.gameObject.transform.parent = GameObject.Find("lock1").transform;
                GameObject.Find("lock1").transform.GetChild(0).gameObject.transform.localPosition = new Vector3(0f, 0f, 0f);
                GameObject.Find("lock1").transform.GetChild(0).gameObject.transform.localRotation = Quaternion.Euler(-90, 97f, 0);
            }
        }
       
    }
}
