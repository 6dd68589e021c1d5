/*
 * Scene tools that freeze or lock pickup on every physics object, and show or hide a set of nav
 * blockers. Each action plays a Boop sound when turning on and a Beep when turning off, at the
 * player's position.
 */
using FistVR;
using UnityEngine;

namespace Packer
{
    public class ObjectFreezer : MonoBehaviour
    {
        public GameObject[] navBlockers;

        public void SetFrozenAllObjects(bool state)
        {
            if (state)
                SM.PlayGlobalUISound(SM.GlobalUISound.Boop, GM.CurrentPlayerBody.transform.position);
            else
                SM.PlayGlobalUISound(SM.GlobalUISound.Beep, GM.CurrentPlayerBody.transform.position);

            // FindObjectsOfType returns only active objects, so inactive ones keep their old
            // state. Only objects with an FVRPhysicalObject and a root rigidbody are changed.
            var foundObjects = FindObjectsOfType<GameObject>();
            for (var i = 0; i < foundObjects.Length; i++)
            {
                if (!foundObjects[i]) return;

                var fvrObject = foundObjects[i].GetComponent<FVRPhysicalObject>();
                if (fvrObject && fvrObject.RootRigidbody != null)
                    fvrObject.SetIsKinematicLocked(state);
            }
        }

        public void SetInteractAllObjects(bool state)
        {
            if (state)
                SM.PlayGlobalUISound(SM.GlobalUISound.Boop, GM.CurrentPlayerBody.transform.position);
            else
                SM.PlayGlobalUISound(SM.GlobalUISound.Beep, GM.CurrentPlayerBody.transform.position);

            var foundObjects = FindObjectsOfType<GameObject>();
            for (var i = 0; i < foundObjects.Length; i++)
            {
                if (!foundObjects[i]) return;

                var fvrObject = foundObjects[i].GetComponent<FVRPhysicalObject>();
                if (fvrObject && fvrObject.RootRigidbody != null)
                    fvrObject.IsPickUpLocked = state;
            }
        }

        public void ToggleNavBlockers()
        {
            // The new state comes from the first blocker. Every blocker is then set to that same
            // state, so blockers that were out of step end up matching.
            var toggle = !navBlockers[0].activeSelf;
            if (toggle)
                SM.PlayGlobalUISound(SM.GlobalUISound.Boop, GM.CurrentPlayerBody.transform.position);
            else
                SM.PlayGlobalUISound(SM.GlobalUISound.Beep, GM.CurrentPlayerBody.transform.position);

            for (var i = 0; i < navBlockers.Length; i++)
            {
                if (!navBlockers[i]) return;
                navBlockers[i].SetActive(toggle);
            }
        }
    }
}
