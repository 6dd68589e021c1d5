// The start does the game's part: a small scene, the engine's messages and the map's buttons.
using FistVR;
using Packer;
using UnityEngine;

// The stub's raycast sees this as a unit box whose top is at y 0.5.
new GameObject().AddComponent<BoxCollider>();
var gun = new GameObject().AddComponent<FVRPhysicalObject>();
var body = gun.RootRigidbody = gun.gameObject.AddComponent<Rigidbody>();
gun.transform.position = new Vector3(0, -100, 0);
var catcher = new GameObject().AddComponent<ItemCatcher>();
var respawnPoint = new GameObject().transform;
respawnPoint.position = new Vector3(5, 1, 5);
respawnPoint.rotation = new Quaternion(Vector3.up * 90);
// The first pass has no respawn point; the test expects the gun at (0, 0.75, 0), then at (5, 1, 5)
// turned (0, 90, 0).
foreach (var respawn in new[] { null, respawnPoint })
{
    catcher.respawnLocation = respawn;
    // Reset before each catch so that the zero speeds the test expects come from the catcher.
    body.velocity = body.angularVelocity = Vector3.down;
    // Reflection reaches OnCollisionEnter even if it is private.
    catcher.gameObject.SendMessage("OnCollisionEnter", new Collision { transform = gun.transform });
    Console.WriteLine($"ItemCatcher: gun at {gun.transform.position}, turned {gun.transform.rotation.eulerAngles}, moving {body.velocity} {body.angularVelocity}");
}
// respawnLocation is still respawnPoint from the loop's last pass.
catcher.RespawnPlayer();
Console.WriteLine($"ItemCatcher: player at {GM.CurrentPlayerBody.transform.position}");

var mannequin = new GameObject().AddComponent<Mannequin>();
var slots = Enumerable.Range(0, 6).Select(_ => new GameObject().AddComponent<FVRQuickBeltSlot>()).ToArray();
foreach (var slot in slots)
    slot.gameObject.SetActive(false);
(mannequin.faceMask, mannequin.armor, mannequin.helmet, mannequin.battleBelt, mannequin.table, mannequin.backpack) = (slots[0], slots[1], slots[2], slots[3], slots[4], slots[5]);
mannequin.gameObject.SendMessage("Start");
Console.WriteLine("Mannequin: " + string.Join(", ", slots.Select(slot => $"{slot.Type} {slot.gameObject.activeSelf}")));

var blocker = new GameObject();
var freezer = new GameObject().AddComponent<ObjectFreezer>();
freezer.navBlockers = [blocker];
// Each toggle flips the blocker: it is hidden after the first pass and shown after the second.
foreach (var state in new[] { true, false })
{
    freezer.SetFrozenAllObjects(state);
    freezer.SetInteractAllObjects(state);
    freezer.ToggleNavBlockers();
    Console.WriteLine($"ObjectFreezer: kinematic-locked {gun.IsKinematicLocked}, pick-up-locked {gun.IsPickUpLocked}, blocker shown {blocker.activeSelf}");
}
