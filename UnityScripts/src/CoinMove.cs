using UnityEngine;

/// <summary>
/// Scrolls the object left by 2.5 units per second of scaled time (0.05 units a frame at 50 frames
/// a second), so it stands still while Time.timeScale is 0.
/// </summary>
public class CoinMove : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        transform.position += Vector3.left * 2.5f * Time.deltaTime;
    }
}
