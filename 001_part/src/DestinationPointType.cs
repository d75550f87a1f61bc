/// <summary>
/// Names two destination-point kinds, one for loading dirt and one for unloading it.
/// </summary>
[System.SerializableAttribute()]
public enum DestinationPointType {
    
    ObjectiveTypeDirtLoad,
    
    ObjectiveTypeDirtUnload,
}
