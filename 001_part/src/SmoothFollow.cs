/// <summary>
/// Keeps a camera trailing a target each frame. It eases its yaw and height toward the target's,
/// with damping scaled by frame time, then places itself distance units behind the target along the
/// eased yaw and looks at the target. SelectedCamera swaps the target, and while the target is null
/// LateUpdate does nothing.
/// </summary>
[System.SerializableAttribute()]
[UnityEngine.AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollow : UnityEngine.MonoBehaviour {
    
    public UnityEngine.Transform target;
    
    public float distance = 10f;
    
    public float height = 5f;
    
    public float heightDamping = 2f;
    
    public float rotationDamping = 3f;
    
    public virtual void LateUpdate() {
        if ((this.target == null)) {
            return;
        }
        float wantedRotationAngle = this.target.eulerAngles.y;
        float wantedHeight = (this.target.position.y + this.height);
        float currentRotationAngle = this.transform.eulerAngles.y;
        float currentHeight = this.transform.position.y;
        // The blend factor is damping times frame time: with rotationDamping 3 at 60 fps it is
        // 0.05, so the yaw closes 5% of the remaining gap each frame, and LerpAngle takes the
        // short way across 360.
        currentRotationAngle = UnityEngine.Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, (this.rotationDamping * UnityEngine.Time.deltaTime));
        currentHeight = UnityEngine.Mathf.Lerp(currentHeight, wantedHeight, (this.heightDamping * UnityEngine.Time.deltaTime));
        UnityEngine.Quaternion currentRotation = UnityEngine.Quaternion.Euler(0, currentRotationAngle, 0);
        this.transform.position = this.target.position;
        // The offset uses only the eased yaw, so the camera sits horizontally behind the target at
        // distance units whatever the target's pitch or roll.
        this.transform.position = (this.transform.position - (currentRotation * (UnityEngine.Vector3.forward * this.distance)));
        // Height is replaced after the offset, so only x and z come from the yaw placement and y
        // comes from the damped height.
        this.transform.position = new UnityEngine.Vector3(this.transform.position.x, currentHeight, this.transform.position.z);
        this.transform.LookAt(this.target);
    }
    
    public virtual void SelectedCamera(UnityEngine.Transform target) {
        this.target = target;
    }
}
