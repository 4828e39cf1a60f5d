/*
 * Stand-in for the EVP vehicle-physics plug-in (not its code): the manager knows the buses and
 * their parking cameras, and the driver's input moves the active bus straight toward the point it
 * is steered to, at 10 units a second, unless its Rigidbody is kinematic.
 */
using UnityEngine;

namespace EVP
{
    public class VehicleManager : MonoBehaviour
    {
        public GameObject[] vehicles;
        public GameObject[] cams;

        public GameObject getCar()
        {
            foreach (var v in vehicles)
                if (v.activeSelf) return v;
            return null;
        }
    }

    public class VehicleStandardInput : MonoBehaviour
    {
        public const float Speed = 10f;
        Vector3? target;

        public void SteerTo(Vector3 point) => target = point;

        public void hookAccelrateAxisZero() => target = null;

        void FixedUpdate()
        {
            var car = GetComponent<VehicleManager>().getCar();
            if (target == null || car == null || car.GetComponent<Rigidbody>().isKinematic) return;
            car.transform.position = Vector3.MoveTowards(car.transform.position, target.Value, Speed * Time.deltaTime);
        }
    }
}
