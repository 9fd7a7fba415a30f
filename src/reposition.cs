/*
 * While a collider stays in this trigger, the tag "stop" swaps the Camera component for camer and
 * freezes Model_Trucks_Flatbed at a fixed pose. It also stops both scrolling textures and shows
 * arrowpoint11. Once GameManager.Instance.up is true, each stay swaps arrowpoint11 for
 * arrowpoint21.
 */
using UnityEngine;

public class reposition : MonoBehaviour
{
    public GameObject camer;
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnTriggerStay(Collider col)
    {
        if (col.tag == "stop")
        {
            GameObject.Find("Camera").GetComponent<Camera>().enabled = false;
            camer.SetActive(true);
            GameObject.Find("arrowpoint11").GetComponent<MeshRenderer>().enabled = true;
            GameObject.Find("Model_Trucks_Flatbed").GetComponent<Rigidbody>().isKinematic = true;
            GameObject.Find("Rectangle001").GetComponent<repeattex>().scrollSpeed = 0f;
            GameObject.Find("Rectangle003").GetComponent<repeattex>().scrollSpeed = 0f;
            GameObject.Find("Model_Trucks_Flatbed").transform.localPosition = new Vector3(660.3f, 195.2f, -117.06f);
            GameObject.Find("Model_Trucks_Flatbed").transform.localRotation = Quaternion.Euler(0, 90, 0);

        }
        // This check runs for every collider that stays, whatever its tag, and repeats on each
        // stay.
        if (GameManager.Instance.up)
        {
            Debug.Log("ddd");
            GameObject.Find("arrowpoint11").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("arrowpoint21").GetComponent<MeshRenderer>().enabled = true;
        }

    }

}
