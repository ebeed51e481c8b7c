/*
 * Each frame, rotates this object about Z so its local right axis points at the mouse cursor's
 * world position.
 */
using UnityEngine;

public class GunAimer : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {
        Vector3 direction = Camera.main.ScreenToWorldPoint(Input.mousePosition) - transform.position;

        float angle = Mathf.Atan2(direction.y, direction.x) * Mathf.Rad2Deg;

        transform.rotation = Quaternion.Euler(0, 0, angle);
    }
}
