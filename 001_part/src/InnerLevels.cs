/// <summary>
/// Receives the gameplay's HelpBtn and CloseButton, which show and hide the level's help panel.
/// </summary>
[System.SerializableAttribute()]
public class InnerLevels : UnityEngine.MonoBehaviour {
    
    public UnityEngine.GameObject HelpPanel;
    
    public virtual void HelpBtn() {
        this.HelpPanel.SetActive(true);
    }
    
    public virtual void CloseButton() {
        this.HelpPanel.SetActive(false);
    }
}
