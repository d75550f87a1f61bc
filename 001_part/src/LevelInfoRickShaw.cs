/// <summary>
/// One level's data, as TruckGamePlay reads it: its intro, the vehicle's start, its texts, which
/// target it uses, its time in seconds and the vehicle's asset set.
/// </summary>
[System.SerializableAttribute()]
public class LevelInfoRickShaw {
    
    public UnityEngine.GameObject StartEnim;
    
    public UnityEngine.GameObject RickShawPosition;
    
    public string LevelHelpText;
    
    public string ObjectiveText;
    
    public bool isObjectCollection;
    
    public bool isPhotoCaptured;
    
    public bool isCheckpoint;
    
    public float LTime;
    
    public int selectedAssetsIndex;
}
