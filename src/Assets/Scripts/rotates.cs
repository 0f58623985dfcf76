using UnityEngine;

public class rotates : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Spins around local z at 20 degrees per second, independent of frame rate.
        transform.Rotate(20 * Vector3.forward * Time.deltaTime);
    }

    void OnEnable()
    {
    }
}
