// Plays the four-stop drilling level on the engine stand-in, as a player would: at each stop the
// truck parks in the zone, "down" and then "dri" are pressed, and the drill runs its 15 s.
using System;
using UnityEngine;

DrillLevel level = new DrillLevel();
for (int n = 0; n < 4; n++)
{
    level.PlayStop(n);
    Console.WriteLine($"stop {n + 1} (zone tagged {level.Stops[n].tag}): drills finished {level.Finished}, bore {level.Bores[n].name} scale {level.Bores[n].transform.localScale}");
    // The truck drives on to the next stop.
    Engine.Step(DrillLevel.Frame, 250);
}
Console.WriteLine("level-complete dialog shown: " + (level.Dialog.activeSelf ? "yes" : "no"));
return level.Dialog.activeSelf ? 0 : 1;
