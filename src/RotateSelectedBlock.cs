/*
 * Spins its object about the world down axis at rotationSpeed degrees per second, independent of
 * frame rate.
 */
using UnityEngine;

public class RotateSelectedBlock: MonoBehaviour
{
    public float rotationSpeed = 500f;

    void Start()
    {
        
    }

    void Update()
    {
        transform.Rotate(Vector3.down * rotationSpeed * Time.deltaTime, Space.World);
    }
}
