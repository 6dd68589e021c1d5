/*
 * After a five second delay, gives four mannequin quickbelt slots their shelf types and then turns
 * on the table and all six slots. Every slot field must be assigned in the scene.
 */
using System.Collections;
using FistVR;
using UnityEngine;

namespace Packer
{
    public class Mannequin : MonoBehaviour
    {
        public FVRQuickBeltSlot faceMask, armor, helmet, battleBelt, table, backpack;

        private void Start()
        {
            StartCoroutine(EnableQuickBelts());
        }

        private IEnumerator EnableQuickBelts()
        {
            // Wait for everything to initialize
            yield return new WaitForSeconds(5.0f);

            // The slot types are set before any slot is switched on, so each slot is active only
            // with its final type. The backpack and table keep the types they already had.
            faceMask.Type = FVRQuickBeltSlot.QuickbeltSlotType.SHELF_cyl_ammo;
            armor.Type = FVRQuickBeltSlot.QuickbeltSlotType.SHELF_wingsuit;
            helmet.Type = FVRQuickBeltSlot.QuickbeltSlotType.SHELF_medium_cyl;
            battleBelt.Type = FVRQuickBeltSlot.QuickbeltSlotType.SHELF_grenade;

            table.gameObject.SetActive(true);
            faceMask.gameObject.SetActive(true);
            armor.gameObject.SetActive(true);
            helmet.gameObject.SetActive(true);
            battleBelt.gameObject.SetActive(true);
            backpack.gameObject.SetActive(true);
            yield return null;
        }
    }
}
