/*
 * Once GameManager's firsttimetag and showtag are both set, grows objects tag1 to tag7 to full
 * scale. After that, hidetags shrinks them away.
 */
using UnityEngine;

public class tagScrript : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (GameManager.Instance.firsttimetag && GameManager.Instance.showtag)
        {
            for (int i = 1; i <= 7; i++)
            {
                // Each of the seven tweens names hidetags as its completion callback, so hidetags
                // can run once per tag.
                iTween.ScaleTo(GameObject.Find("tag" + i), iTween.Hash("x", 1f, "y", 1f, "z", 1f, "time", 1f, "delay", 0.5f, "easetype", iTween.EaseType.easeInCubic, "oncomplete", "hidetags", "oncompletetarget", this.gameObject));
            }

            // Clearing the flag keeps the grow tweens from being restarted on the next frame.
            GameManager.Instance.firsttimetag = false;
        }
    }

    void hidetags()
    {
        for (int i = 1; i <= 8; i++)
        {
            // Waits 10 s before shrinking, so each tag stays at full size for that long.
            iTween.ScaleTo(GameObject.Find("tag" + i), iTween.Hash("x", 0f, "y", 0f, "z", 0f, "time", 1f, "delay", 10f, "easetype", iTween.EaseType.easeInCubic));
        }
    }
}
