using System.Xml.Serialization;

/// <summary>
/// A trap machine placed in a scene file (element "FTTrapMachine"): its place and id in the scene.
/// The machine itself is a TrapMachine character that the server creates there.
/// </summary>
public class FTTrapMachine : FTSceneObject
{
    public Attribute attribute = new Attribute();

    [System.Serializable]
    [XmlRoot("FTTrapMachine")]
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
