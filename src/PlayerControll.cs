using UnityEngine;

public class PlayerControll : MonoBehaviour
{
    public float maxShots = 2;
    public float currentShots;
    public bool isGrounded;
    // Start is called once before the first execution of Update after the MonoBehaviour is created
    void Start()
    {
        currentShots = maxShots;
    }
    /// <summary>
    /// Touching any collider, including a wall or obstacle, counts as grounded and refills the
    /// shots every physics step.
    /// </summary>
    void OnCollisionStay2D(Collision2D collision)
    {
            isGrounded = true;
            currentShots = maxShots;
    }
    void OnCollisionExit2D(Collision2D collision)
    {
        isGrounded = false;
    }
}
