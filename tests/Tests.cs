/*
 * Runs the example start and compares its whole console output with the expected lines, then
 * checks that the item catcher leaves a body in place when the only box in its column sits above
 * it.
 */
using System;
using System.IO;
using Packer;
using UnityEngine;
using Xunit;

public class Tests
{
    [Fact]
    public void StartDoesEveryJob()
    {
        var output = new StringWriter();
        // Redirects console output for the whole process and does not restore it.
        Console.SetOut(output);
        // Calls the top-level statements through the entry point of the assembly that holds
        // ItemCatcher.
        typeof(ItemCatcher).Assembly.EntryPoint.Invoke(null, [new string[0]]);
        // The raw literal drops the shared indent and TrimEnd drops the final newline, so each
        // line must match exactly.
        Assert.Equal("""
        ItemCatcher: gun at (0, 0.75, 0), turned (0, 0, 0), moving (0, 0, 0) (0, 0, 0)
        ItemCatcher: gun at (5, 1, 5), turned (0, 90, 0), moving (0, 0, 0) (0, 0, 0)
        ItemCatcher: player at (5, 1, 5)
        Mannequin: SHELF_cyl_ammo True, SHELF_wingsuit True, SHELF_medium_cyl True, SHELF_grenade True, 0 True, 0 True
        Boop at (5, 1, 5)
        Boop at (5, 1, 5)
        Beep at (5, 1, 5)
        ObjectFreezer: kinematic-locked True, pick-up-locked True, blocker shown False
        Beep at (5, 1, 5)
        Beep at (5, 1, 5)
        Boop at (5, 1, 5)
        ObjectFreezer: kinematic-locked False, pick-up-locked False, blocker shown True
        """, output.ToString().TrimEnd());
    }

    [Fact]
    public void CatcherLeavesWhatItCannotPlace()
    {
        var catcher = new GameObject().AddComponent<ItemCatcher>();
        new GameObject().AddComponent<BoxCollider>().transform.position = new Vector3(100, 0, 0);
        new GameObject().AddComponent<BoxCollider>().transform.position = new Vector3(200, -20, 0);
        // This target has no Rigidbody.
        var loose = new GameObject().transform;
        loose.position = new Vector3(100, -50, 0);
        var item = new GameObject().AddComponent<Rigidbody>();
        // The box at x 200 has its top at y -19.5, above the item, so the stub's downward raycast
        // from here finds nothing.
        item.transform.position = new Vector3(200, -50, 0);
        catcher.gameObject.SendMessage("OnCollisionEnter", new Collision { transform = loose });
        catcher.gameObject.SendMessage("OnCollisionEnter", new Collision { transform = item.transform });
        Assert.Equal(new Vector3(200, -50, 0), item.transform.position);
    }
}
