/*
 * On level 4, each collision with an object tagged "1" to "4" hides one box object and adds one to
 * hits. Tag "1" hides boxes, "2" hides boxes1, "3" hides boxes2 and "4" hides boxes3.
 */
using UnityEngine;

public class level1 : MonoBehaviour
{
    public GameObject boxes;
    public GameObject boxes1;
    public GameObject boxes2;
    public GameObject boxes3;
    /// <summary>
    /// Count of matching level-4 collisions. It is only logged, and a repeat hit by the same tag
    /// counts again.
    /// </summary>
    int hits;
    void Start()
    {
    }

    public void OnCollisionEnter(Collision coll)
    {
        Debug.Log("122");
        // On any other level, or with any other tag, a collision only writes the first log line.
        if (coll.gameObject.tag == "1" && GameManager.Instance.i_CurrentLevel == 4)
        {
            Debug.Log("1");
            boxes.SetActive(false);
            hits = hits + 1;
            Debug.Log("" + hits);
        
        }
        else if (coll.gameObject.tag == "2" && GameManager.Instance.i_CurrentLevel == 4)
        {
            Debug.Log("2");
            boxes1.SetActive(false);
            hits = hits + 1;
            Debug.Log("" + hits); 
        }
        else if (coll.gameObject.tag == "3" && GameManager.Instance.i_CurrentLevel == 4)
        {
            Debug.Log("3");
            boxes2.SetActive(false);
            hits = hits + 1;
            Debug.Log("" + hits); }
        else if (coll.gameObject.tag == "4" && GameManager.Instance.i_CurrentLevel == 4)
        {
            Debug.Log("4");
            boxes3.SetActive(false);
            hits = hits + 1;
            Debug.Log("" + hits);
        }

    }
    // Update is called once per frame
   
    
    void Update () {
		
	}
}
