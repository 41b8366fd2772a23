/*
 * Each LateUpdate, after objects have moved that frame, places the camera at the target position
 * plus the offset.
 */
using UnityEngine;

public class cameraFollow : MonoBehaviour
{
    public float smoothSpeed = 0.125f;
   [SerializeField] public Transform target = null;
   [SerializeField] public Vector3 offset;

  private void LateUpdate()
  {
      transform.position = target.position + offset;
  }
}
