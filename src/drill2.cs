/*
 * Runs one drilling stop for the flatbed truck while it stays inside a trigger tagged "Mission1".
 * On every physics step inside the trigger, it holds the truck at pos and rot. When
 * GameManager.Instance.b is 2, it freezes the truck once and shows the down and drill buttons. The
 * shared flags GameManager.Instance.up and GameController.drilldown then move the prompts on,
 * start the particles and launch DialogTimer, which sets check5 after 5 s. With check5 set, the
 * next stay moves b to 3 and enables drill3. wait then releases the truck and resets the flags,
 * and destroy removes this component.
 */
using UnityEngine;
using System.Collections;
using Mathf = UnityEngine.Mathf;
using RaycastHit = UnityEngine.RaycastHit;

public class drill2 : MonoBehaviour {
    public Vector3 pos;
    public Vector3 rot;
    public GameObject camer1;
    public GameObject rocked, rocks;
    /// <summary>
    /// In the shown code these flags only go from false to true: chek4 marks the one-time freeze,
    /// check3 marks that drilling has started, and check5 marks that drilling has finished.
    /// </summary>
    public bool check3,chek4,check5;
    public void OnTriggerStay(Collider collision)
    {
        if (collision.tag == "Mission1") 
        {
         
        // OnTriggerStay repeats every physics step, so the truck is snapped back to pos and rot
        // for as long as it stays inside. The position is local to its parent, while the rotation
        // is in world space.
        GameObject.Find("Model_Trucks_Flatbed").transform.localPosition =new Vector3(pos.x,pos.y,pos.z);
		GameObject.Find("Model_Trucks_Flatbed").transform.eulerAngles = new Vector3(rot.x, rot.y, rot.z);
        // The freeze only runs while b is 2, and chek4 limits it to the first such stay. It also
        // disables PauseBtn, which wait2 turns back on later.
        if (GameManager.Instance.b == 2) {
                if (chek4 == false) {
                    GameObject.Find("Model_Trucks_Flatbed").GetComponent<Rigidbody>().isKinematic = true;
                    GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = false;
                    GameObject.Find("down").GetComponent<MeshRenderer>().enabled = true;
                    GameObject.Find("dri").GetComponent<MeshRenderer>().enabled = true;
                    GameObject.Find("down").GetComponent<tk2dButton>().enabled = true;
                    GameObject.Find("dri").GetComponent<tk2dButton>().enabled = true;
                    bl_HudManager.instance.Huds[1].Hide = true;
                    GameObject.Find("Rectangle001").GetComponent<repeattex>().scrollSpeed = 0;
                    GameObject.Find("Rectangle003").GetComponent<repeattex>().scrollSpeed = 0;
                    camer1.SetActive(true);

                    GameObject.Find("arrowpoint11").GetComponent<MeshRenderer>().enabled = true;
                    chek4 = true;
                }
            }
        // Once up is set, and before drilling starts or ends, the first arrow and the down button
        // give way to the second arrow.
        if (GameManager.Instance.up) 
        {
            if (check5 == false && check3 == false) {
                GameObject.Find("arrowpoint11").GetComponent<MeshRenderer>().enabled = false;
                GameObject.Find("down").GetComponent<tk2dButton>().enabled = false;
                GameObject.Find("arrowpoint21").GetComponent<MeshRenderer>().enabled = true;
            }
        }
        // Setting b to 3 ends the b == 2 freeze here and matches the b == 3 test in drill3, which
        // takes over the next stop.
        if (check5)
        {
            Debug.Log("b");
            GameManager.Instance.b = 3;
            GameManager.Instance.go_Level12.SetActive(true);
            GameManager.Instance.i = 3;
            Invoke("wait", 2f);
            GameObject.Find("Model_Trucks_Flatbed").GetComponent<drill3>().enabled = true;
            bl_HudManager.instance.Huds[1].Hide = true;
            bl_HudManager.instance.Huds[2].Hide = false;
        }
        // Drilling needs both drilldown and up. check3 is set before the coroutine starts, so
        // later stays do not start a second timer.
        if (GameController.drilldown == true && GameManager.Instance.up == true)
            {
                Debug.Log("nnn");
                if (!check3)
                {
                    Debug.Log("true");
                    GameObject.Find("arrowpoint21").GetComponent<MeshRenderer>().enabled = false;
                    GameObject.Find("dri").GetComponent<tk2dButton>().enabled = false;
                    GameObject.Find("pp").GetComponent<ParticleSystem>().Play();
                    check3 = true;
                    StartCoroutine(DialogTimer());
                }

            }
        }
    }

    /// <summary>
    /// After 5 s it swaps the rocks and stops the particles. It sets check5 only if drilldown is
    /// still true at that moment, and that is what lets OnTriggerStay reach its finishing branch.
    /// </summary>
    public IEnumerator DialogTimer()
    {
        yield return new WaitForSeconds(5f);
		Debug.Log ("enter");
		rocked.SetActive(false);
		rocks.SetActive(true);
        Debug.Log("hai");
        GameObject.Find("pp").GetComponent<ParticleSystem>().Stop();
        if (GameController.drilldown == true)
        {    
            Debug.Log("1");
            check5 = true;
            Invoke("wait1", 1f);
        }
        camer1.SetActive(false);
        check3 = true;
    }

    void Update()
    {
   

    }

    /// <summary>
    /// Releases the truck, hides the buttons and turns "machine" to a local x of -25 over 2 s. It
    /// clears up and drilldown so the next stop's checks start from false, then removes this
    /// component 1 s later.
    /// </summary>
    void wait()
    {
        GameObject.Find("Model_Trucks_Flatbed").GetComponent<Rigidbody>().isKinematic = false;
        GameObject.Find("down").GetComponent<MeshRenderer>().enabled = false;
        GameObject.Find("dri").GetComponent<MeshRenderer>().enabled = false;
        iTween.RotateTo(GameObject.Find("machine"), iTween.Hash("x", -25f, "easeType", iTween.EaseType.linear, "time", 2f, "isLocal", true));
        GameManager.Instance.up = false;
        GameController.drilldown = false;
        Invoke("destroy", 1f);
    }

    /// <summary>
    /// Chains through wait2, so PauseBtn comes back 2 s after DialogTimer sets check5.
    /// </summary>
    void wait1()
    {
        Debug.Log("2");
        Invoke("wait2", 1f);
    }

    void destroy() { Destroy(GameObject.Find("Model_Trucks_Flatbed").GetComponent<drill2>()); }

    void wait2() {
        Debug.Log("3");
        GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = true;
    }
}
