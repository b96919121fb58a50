using UnityEngine;

/// <summary>
/// Scrolls the object left by 0.05 units every rendered frame, so its speed follows frame rate
/// rather than Time.timeScale.
/// </summary>
public class CoinMove : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        transform.position += Vector3.left / 20;
    }
}
