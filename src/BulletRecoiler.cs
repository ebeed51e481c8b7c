using UnityEngine;

public class BulletRecoiler : MonoBehaviour
{
    public float speed =20f;
    public GameObject bullet;
    public Transform bulletPosition;
    public Transform GunPoint;
    public Rigidbody2D playerRB;

    public float recoilForce = 5f;

    public PlayerControll PlayerControll;
    // Start is called once before the first execution of Update after the MonoBehaviour is created
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0) && PlayerControll.currentShots > 0)
        {
            shoot();
            PlayerControll.currentShots--;
        }
    }

    void shoot()
    {
        // The gun's local right axis is the aim direction that GunAimer sets.
        Vector2 direction = GunPoint.right;

        GameObject newBullet = Instantiate(bullet, bulletPosition.position, bulletPosition.rotation);
        newBullet.GetComponent<Rigidbody2D>().linearVelocity = direction * speed;

        // The impulse is opposite the shot direction, so firing down pushes the player up.
        playerRB.AddForce(-direction * recoilForce, ForceMode2D.Impulse);
    }
}
