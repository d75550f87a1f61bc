/// <summary>
/// Makes a visual wheel follow its WheelCollider: each frame it turns about the local x axis at the
/// collider's rpm and sits suspensionDistance below the collider object along its up axis.
/// </summary>
[System.SerializableAttribute()]
public class WheelColliderSync : UnityEngine.MonoBehaviour {
    
    private UnityEngine.WheelCollider TyreWheelCollider;
    
    public UnityEngine.GameObject TyreWheelColliderGameObject;
    
    public virtual void Start() {
        this.TyreWheelCollider = this.TyreWheelColliderGameObject.GetComponent<UnityEngine.WheelCollider>();
    }
    
    public virtual void Update() {
        // rpm/60 is turns per second; at 120 rpm and 60 fps each frame adds 2 × 360 / 60 = 12
        // degrees.
        this.transform.Rotate((((this.TyreWheelCollider.rpm / 60) 
                        * (360 * UnityEngine.Time.deltaTime)) 
                        * new UnityEngine.Vector3(1, 0, 0)));
        this.transform.position = (this.TyreWheelColliderGameObject.transform.position - (this.TyreWheelColliderGameObject.transform.up * this.TyreWheelCollider.suspensionDistance));
    }
}
