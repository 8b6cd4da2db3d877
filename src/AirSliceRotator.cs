using UnityEngine;

public class AirSliceRotator : MonoBehaviour
{
    public Transform playerRotator;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Copies the rotation every frame, so this object always turns with the player rotator.
        transform.rotation = playerRotator.rotation;
    }
}
