using UnityEngine;

namespace Braverix.Assets.Crossbow
{
    public class CrossbowShoot : MonoBehaviour
    {
        /// <summary>
        /// The Arrow prefab to spawn when fireing the crossbow.
        /// </summary>
        public GameObject arrowPrefab;
        /// <summary>
        /// The location where the arrow will spawn. If left null, the crossbow's transform will become the target.
        /// </summary>
        public Transform arrowLocation;
        /// <summary>
        /// The amount of force to apply to the arrow when shooting.
        /// </summary>
        public float shotPower = 100;

        void Start()
        {
            // Falls back to the crossbow's own transform so that spawning always has a position
            // and rotation.
            if (arrowLocation == null)
                arrowLocation = transform;
        }

        void Update()
        {
            if (Input.GetButtonDown("Fire1"))
            {
                var arrow = Instantiate(arrowPrefab, arrowLocation.position, arrowLocation.rotation);
                var arrowRigidbody = arrow.GetComponent<Rigidbody>();
                // Relative force pushes along the arrow's local forward, which is the spawn
                // rotation. One arrow is fired per Fire1 press, and arrowPrefab needs a Rigidbody.
                arrowRigidbody.AddRelativeForce(Vector3.forward * shotPower);
            }
        }
    }
}
