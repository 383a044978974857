/*
 * Keeps the camera at its starting offset from the target, easing toward that spot each physics
 * step.
 */
using UnityEngine;


public class CompleteCameraController : MonoBehaviour
{
    public Transform target;
    private Vector3 offset;
    public float smoothing = 5f;


    void Start()
    {
        offset = transform.position - target.position;
    }

    void FixedUpdate()
    {
        Vector3 targetCamPos = target.position + offset;
        // Each step covers a fraction of the remaining gap equal to smoothing times the step
        // length, so 5 × 0.02 closes a tenth of the gap.
        transform.position = Vector3.Lerp(transform.position, targetCamPos, smoothing * Time.deltaTime);
    }
}
