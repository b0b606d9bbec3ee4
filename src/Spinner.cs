using UnityEngine;

public class Spinner : MonoBehaviour
{
    public Vector3 RotationPerSecond;

    // Update is called once per frame
    void Update()
    {
        // Scaling by deltaTime makes RotationPerSecond degrees per second at any frame rate.
        transform.Rotate(RotationPerSecond * Time.deltaTime);
    }
}
