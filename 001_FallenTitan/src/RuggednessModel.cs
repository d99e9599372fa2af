/*
 * Model tied to the model type given to BaseModel, adding nothing of its own.
 */
using UnityEngine;
using PBMessage;
public class RuggednessModel:BaseModel
{
    public RuggednessModel(Model_Type mode_id):base(mode_id)
    {
        
    }
}
