/*
 * Drives a dump-truck mission step from a trigger. A collider tagged Mission6 holds the SUV at pos
 * and rot. The first such stay also freezes the SUV, reveals the dumb button, hides HUD entry 11
 * and shows camer1 and an arrow. When GameManager's dum flag turns true, rock99 gets a Rigidbody
 * and wait is scheduled one second later to end the level. From then on every stay switches from
 * go_Level1 to go_Level11.
 */
using UnityEngine;

public class truckdown : MonoBehaviour
{
    public GameObject camer1;
    /// <summary>
    /// chek4 marks the one-time setup as done. check9 marks the tipped load; check3 is only set
    /// here.
    /// </summary>
    public bool check3, chek4, check5, check9;
    public Vector3 pos, rot;

    public void OnTriggerStay(Collider collision)
    {
        if (!check9)
        {
            if (collision.tag == "Mission6")
            {
                // The SUV is snapped on every stay, so it holds pos and rot for as long as it sits
                // in the trigger.
                GameObject.Find("Model_Cars_SUV ").transform.localPosition = new Vector3(pos.x, pos.y, pos.z);
                GameObject.Find("Model_Cars_SUV ").transform.eulerAngles = new Vector3(rot.x, rot.y, rot.z);
                if (!chek4)
                {
                    GameObject.Find("Model_Cars_SUV ").GetComponent<Rigidbody>().isKinematic = true;
                    GameObject.Find("dumb").GetComponent<MeshRenderer>().enabled = true;
                    GameObject.Find("dumb").GetComponent<tk2dButton>().enabled = true;
                    bl_HudManager.instance.Huds[11].Hide = true;
                    camer1.SetActive(true);
                    GameObject.Find("arrowpoint11").GetComponent<MeshRenderer>().enabled = true;
                    chek4 = true;
                }



            }
            // Runs once: check9 then shuts this body off, although dum stays true.
            if (GameManager.Instance.dum)
            {
                Debug.Log("1111");
                GameObject.Find("arrowpoint11").GetComponent<MeshRenderer>().enabled = false;
                // With a new Rigidbody, physics drops rock99.
                GameObject.Find("rock99").AddComponent<Rigidbody>();
                Invoke("wait", 1f);
                check9 = true;
            }
        }
        // Once the load is tipped, the next stay of any collider switches the level objects.
        else
        {
            GameManager.Instance.go_Level11.SetActive(true);
            GameManager.Instance.go_Level1.SetActive(false);
            check3 = true;
        }
    }
    void Update()
    {
       
    }
    /// <summary>
    /// Disables the tech collider before showing the level-complete dialog on the GamePlay
    /// controller.
    /// </summary>
    void wait()
    {
        GameObject.Find("tech").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("GamePlay").GetComponent<GameController>().ShowLevelCompleteDialog();
    }
}
