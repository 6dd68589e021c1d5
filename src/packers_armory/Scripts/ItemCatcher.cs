/*
 * Moves physics objects that touch this trigger box to a safe spot, and can teleport the player
 * there. When an object's root rigidbody hits the box, it is stopped and placed at respawnLocation
 * if one is set. Otherwise a ray is cast straight down from high above the object to find ground,
 * and the object is set on top of that ground. RespawnPlayer uses the same respawnLocation, so it
 * needs that field to be set.
 */
using FistVR;
using UnityEngine;

namespace Packer
{
    [RequireComponent(typeof(BoxCollider))]
    public class ItemCatcher : MonoBehaviour
    {
        [Header("Respawn Location")]
        [Tooltip("If empty objects will be attemped to respawn ontop of where they dropped, else they'll respawn at this transform")]
        public Transform respawnLocation;

        /// <summary>
        /// Only used when respawnLocation is empty: the ray starts at castFloor + castYHeight and
        /// is castYHeight + 10 long, so it reaches 10 units below castFloor.
        /// </summary>
        [Header("Respawn Ontop")]
        public float castYHeight = 200.0f;
        public float castFloor;
        public float respawnOffset = 0.25f;

        private void Start()
        {
        }

        public void RespawnPlayer()
        {
            GM.CurrentMovementManager.TeleportToPoint(respawnLocation.position, true, respawnLocation.rotation.eulerAngles);
        }

        private void OnCollisionEnter(Collision collision)
        {
            // The rigidbody is read from the root, so a hit on any child collider moves the whole
            // object.
            var objectRigidbody = collision.transform.root.GetComponent<Rigidbody>();
            if (!objectRigidbody) return;

            if (respawnLocation)
            {
                // Velocities are cleared first so the object does not keep falling or spinning
                // after it is moved.
                objectRigidbody.velocity = Vector3.zero;
                objectRigidbody.angularVelocity = Vector3.zero;
                
                objectRigidbody.MovePosition(respawnLocation.position);
                objectRigidbody.MoveRotation(respawnLocation.rotation);
            }
            // If no set respawn location, attempt to find a floor
            else
            {
                var SingleRayStart = collision.transform.root.position;
                SingleRayStart.y = castFloor + castYHeight;
                RaycastHit hit;
                // Example: castFloor 0 and castYHeight 200 give a ray from y 200 down to y -10. A
                // hit at y 3 places the object at y 3.25. If nothing is hit, the object is left
                // where it is.
                if (Physics.Raycast(new Ray(SingleRayStart, Vector3.down), out hit, castYHeight + 10))
                {
                    objectRigidbody.velocity = Vector3.zero;
                    objectRigidbody.angularVelocity = Vector3.zero;
                    
                    objectRigidbody.MovePosition(hit.point + Vector3.up * respawnOffset);
                }
            }
        }
    }
}
