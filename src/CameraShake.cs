using UnityEngine;

/// <summary>
/// Enabling it shakes its transform for a short time, then puts the transform back and disables
/// itself.
/// </summary>
public class CameraShake : MonoBehaviour
{
    public float duration = .3f, amount = .2f;

    Vector3 originalPosition;
    float timeLeft;

    void OnEnable()
    {
        originalPosition = transform.position;
        timeLeft = duration;
    }

    void Update()
    {
        if (timeLeft > 0)
        {
            transform.position = originalPosition + Random.insideUnitSphere * amount;
            timeLeft -= Time.deltaTime;
        }
        else
        {
            transform.position = originalPosition;
            enabled = false;
        }
    }
}
