// Stand-in for the game's own classes: only what the scripts, the start and the tests call.
using UnityEngine;

namespace FistVR
{
    public static class GM
    {
        public static FVRMovementManager CurrentMovementManager = new GameObject().AddComponent<FVRMovementManager>();
        public static FVRPlayerBody CurrentPlayerBody = new GameObject().AddComponent<FVRPlayerBody>();
    }

    public class FVRPlayerBody : MonoBehaviour
    {
    }

    public class FVRMovementManager : MonoBehaviour
    {
        public void TeleportToPoint(Vector3 point, bool isAbsolute, Vector3 eulerAngles)
        {
            GM.CurrentPlayerBody.transform.position = point;
            GM.CurrentPlayerBody.transform.rotation = new Quaternion(eulerAngles);
        }
    }

    public static class SM
    {
        public enum GlobalUISound
        {
            Beep,
            Boop
        }

        /// <summary>
        /// Writes the sound and position to the console, where the game plays the sound.
        /// </summary>
        public static void PlayGlobalUISound(GlobalUISound sound, Vector3 position) => Console.WriteLine($"{sound} at {position}");
    }

    public class FVRQuickBeltSlot : MonoBehaviour
    {
        public QuickbeltSlotType Type;

        public enum QuickbeltSlotType
        {
            SHELF_cyl_ammo = 1,
            SHELF_wingsuit,
            SHELF_medium_cyl,
            SHELF_grenade
        }
    }

    public class FVRPhysicalObject : MonoBehaviour
    {
        public Rigidbody RootRigidbody;
        public bool IsPickUpLocked;
        public bool IsKinematicLocked;
        public void SetIsKinematicLocked(bool locked) => IsKinematicLocked = locked;
    }
}
