/*
 * Scrolls the renderer's main texture vertically by Time.time times scrollSpeed. Setting
 * scrollSpeed to 0 snaps the offset back to 0 rather than pausing it where it was.
 */
using UnityEngine;

public class repeattex : MonoBehaviour
{
    public float scrollSpeed;
    public float offset;

    public Renderer rend;
    void Start()
    {
        rend = GetComponent<Renderer>();

    }

    // Update is called once per frame
    void Update()
    {
        offset = Time.time * scrollSpeed;
        rend.material.SetTextureOffset("_MainTex", new Vector2(0f, offset));
    }
}
