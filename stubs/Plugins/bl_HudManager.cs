// Replacement for the HUD marker plug-in's manager, written from its callers: the markers that the
// scene gives it, each shown or hidden by its Hide flag. Nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

public class bl_HudManager : MonoBehaviour
{
    public static bl_HudManager instance;
    public List<Marker> Huds = new List<Marker>();

    public class Marker
    {
        public bool Hide;
    }

    void Awake()
    {
        instance = this;
    }
}
