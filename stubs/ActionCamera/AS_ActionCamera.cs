// Stands in for the action camera package's camera (outside code), written from what the AP_
// presets and score call on it.
using UnityEngine;

public class AS_ActionCamera : MonoBehaviour
{
    public bool InAction, Follow, HitTarget, Detected;
    public GameObject ObjectLookAt, ObjectFollowing;
    public float Length = 5, LengthOffset;
    Vector3? lookAtPosition;
    Vector3 glideTo;
    bool gliding, easing;
    float actionEnd, slowEnd, slowScale;

    public void SetPosition(Vector3 position) => SetPosition(position, false);

    /// <summary>Jumps to the position, or glides there over the next frames.</summary>
    public void SetPosition(Vector3 position, bool glide)
    {
        glideTo = position;
        gliding = glide;
        if (!glide)
        {
            transform.position = position;
        }
    }

    /// <summary>Where the camera aims while ObjectLookAt is cleared.</summary>
    public void SetLookAtPosition(Vector3 point) => lookAtPosition = point;

    public void ActionBullet(float seconds)
    {
        InAction = true;
        actionEnd = Time.realtimeSinceStartup + seconds;
    }

    /// <summary>Eases timeScale toward scale; after those seconds of real time it is 1 again.</summary>
    public void Slowmotion(float scale, float seconds)
    {
        SlowmotionNow(Time.timeScale, seconds);
        slowScale = scale;
        easing = true;
    }

    public void SlowmotionNow(float scale, float seconds)
    {
        Time.timeScale = slowScale = scale;
        easing = false;
        slowEnd = Time.realtimeSinceStartup + seconds;
    }

    void Update()
    {
        float now = Time.realtimeSinceStartup;
        InAction = InAction && now < actionEnd;
        if (slowEnd > 0 && now >= slowEnd)
        {
            Time.timeScale = 1;
            slowEnd = 0;
        }
        else if (slowEnd > 0 && easing)
        {
            Time.timeScale += (slowScale - Time.timeScale) * 0.1f;
        }
        if (gliding)
        {
            transform.position += (glideTo - transform.position) * 0.1f;
        }
        if (Follow && ObjectFollowing)
        {
            var followed = ObjectFollowing.transform.position;
            transform.position = followed + (transform.position - followed).normalized * (Length + LengthOffset);
        }
        var look = ObjectLookAt ? ObjectLookAt.transform.position : lookAtPosition;
        if (look is Vector3 point && (point - transform.position).magnitude > 0)
        {
            transform.rotation = Quaternion.LookRotation(point - transform.position);
        }
    }
}
