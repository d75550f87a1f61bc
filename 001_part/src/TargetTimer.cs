/// <summary>
/// The object-collection and checkpoint timer. StartTimer counts the level's LTime down in game
/// time, the Text on this object shows the whole seconds left, and at zero the gameplay's TimesUp
/// is called once.
/// </summary>
[System.SerializableAttribute()]
public class TargetTimer : UnityEngine.MonoBehaviour {
    
    public TruckGamePlay GamePlay;
    
    private float timeLeft;
    
    private bool running;
    
    public virtual void StartTimer(float time) {
        this.timeLeft = time;
        this.running = true;
        this.ShowTime();
    }
    
    public virtual void Update() {
        if ((this.running == false)) {
            return;
        }
        this.timeLeft = (this.timeLeft - UnityEngine.Time.deltaTime);
        if ((this.timeLeft <= 0)) {
            this.timeLeft = 0;
            this.running = false;
            this.GamePlay.TimesUp();
        }
        this.ShowTime();
    }
    
    public virtual void ShowTime() {
        this.gameObject.GetComponent<UnityEngine.UI.Text>().text = System.Convert.ToString(System.Math.Ceiling(this.timeLeft));
    }
}
