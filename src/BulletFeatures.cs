/*
 * Removes a bullet object once it hits any 2D collider, or after bulletLifeTime seconds otherwise.
 */
using UnityEngine;

public class BulletFeatures : MonoBehaviour
{
    public float bulletLifeTime = 2f;
    void Start()
    {

    }

    void Update()
    {
        Destroy(gameObject, bulletLifeTime);
    }
    void OnCollisionEnter2D(Collision2D collision)
    {
        Destroy(gameObject);
    }
}
