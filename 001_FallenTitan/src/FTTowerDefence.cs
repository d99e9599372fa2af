using System.Xml.Serialization;

/// <summary>
/// A tower defence point placed in a scene file (element "FTTowerDefence"): its place and id in
/// the scene. The towers on it are TrapMachine characters that the server creates there.
/// </summary>
public class FTTowerDefence : FTSceneObject
{
    public Attribute attribute = new Attribute();

    [System.Serializable]
    [XmlRoot("FTTowerDefence")]
    public class Attribute : FTSceneObject.ObjectAttribute
    {
    }

    public override FTComponent.FTAttribute GetAttribute()
    {
        return UpdateTransform(attribute);
    }

    public override void SetAttribute(FTComponent.FTAttribute attr)
    {
        base.SetAttribute(attr);
        attribute = attr as Attribute;
    }
}
