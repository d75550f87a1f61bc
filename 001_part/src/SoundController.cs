/// <summary>
/// Holds a button source and a photo source, and ButtonClick plays the button one.
/// </summary>
[System.SerializableAttribute()]
public class SoundController : UnityEngine.MonoBehaviour {
    
    public UnityEngine.AudioSource ButtonAudioSource;
    
    public UnityEngine.AudioSource photoAudioSource;
    
    public virtual void ButtonClick() {
        this.ButtonAudioSource.Play();
    }
}
