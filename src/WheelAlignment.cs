/*
 * Each frame, places and spins a visual wheel to follow its WheelCollider and spawns a slip effect
 * on heavy sideways slip. A downward raycast from the collider center sets the wheel's height, and
 * the wheel's rotation combines the collider's rotation, a rolling angle built from rpm, and the
 * steer angle.
 */
using UnityEngine;
using System;

[AddComponentMenu("Vehicle/WheelAlignment")]
[System.Serializable]
public class WheelAlignment : MonoBehaviour
{
    public WheelCollider CorrespondingCollider;
    public GameObject SlipPrefab;
    private float RotationValue;

    public virtual void Update()
    {
        RaycastHit hit = default(RaycastHit);
        var lp = CorrespondingCollider.transform.TransformPoint(CorrespondingCollider.center);
        // The ray reaches the suspension travel plus the radius, so on a hit the wheel center sits
        // one radius above the ground.
        if (Physics.Raycast(lp, -CorrespondingCollider.transform.up, out hit, CorrespondingCollider.suspensionDistance + CorrespondingCollider.radius))
            transform.position = hit.point + (CorrespondingCollider.transform.up * CorrespondingCollider.radius);
        else
            transform.position = lp - (CorrespondingCollider.transform.up * CorrespondingCollider.suspensionDistance);
        transform.rotation = CorrespondingCollider.transform.rotation * Quaternion.Euler(RotationValue, CorrespondingCollider.steerAngle, 0);
        // rpm times 360 degrees divided by 60 seconds gives 6 degrees per second for each rpm, so
        // 100 rpm turns the wheel 600 degrees per second.
        RotationValue += (CorrespondingCollider.rpm * 6) * Time.deltaTime;
        WheelHit CorrespondingGroundHit = default(WheelHit);
        CorrespondingCollider.GetGroundHit(out CorrespondingGroundHit);
        // While slip stays above 10, a new prefab instance is created every frame.
        if ((Mathf.Abs(CorrespondingGroundHit.sidewaysSlip) > 10) && SlipPrefab)
        {
            Instantiate(SlipPrefab, CorrespondingGroundHit.point, Quaternion.identity);
        }
    }
}
