using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ZalveFen;
using FallenTitan;

/// <summary>
/// A role acts in the scripted scene: the step's model (assertPath) is placed at rolePos, and
/// the character of type roleID, when it is in the scene, turns to roleAttackAngle and runs
/// roleCommand. The step is over after attackDelayTime seconds. Models it placed stay until
/// ClearModel.
/// </summary>
public class MotionRoleCommand : MotionBase
{
    private const float DEFAULT_TIME = 1f;
    private List<GameObject> m_models = new List<GameObject>();

    protected override void OnExcute()
    {
        m_trigger.StartCoroutine(Act());
    }

    private IEnumerator Act()
    {
        FTTRigger.Attribute attr = m_trigger.attribute;
        string path = StepValue(attr.assertPath, string.Empty);
        string pos = StepValue(attr.rolePos, string.Empty);
        if (!string.IsNullOrEmpty(path))
        {
            GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
            yield return m_trigger.StartCoroutine(GTResourceManager.CreateGameObjectAsync(holder, path, true));
            if (holder.obj != null)
            {
                if (!string.IsNullOrEmpty(pos))
                {
                    holder.obj.transform.position = Helper.stringToVector3(pos);
                }
                m_models.Add(holder.obj);
                if (m_trigger.m_load_assert == null)
                {
                    m_trigger.m_load_assert = new List<GameObject>();
                }
                m_trigger.m_load_assert.Add(holder.obj);
            }
        }

        int roleId = StepValue(attr.roleID, 0);
        Character role = roleId != 0 && FTCharacterManager.GetManager() != null
            ? FTCharacterManager.GetManager().getCharacter(roleId) : null;
        if (role != null)
        {
            string angle = StepValue(attr.roleAttackAngle, string.Empty);
            if (!string.IsNullOrEmpty(angle))
            {
                Vector3 euler = Helper.stringToVector3(angle);
                role.setDirection(Quaternion.Euler(euler) * Vector3.forward);
            }
            if (attr.roleCommand != null && m_step < attr.roleCommand.Length)
            {
                role.exeCommand(attr.roleCommand[m_step]);
            }
        }

        float delay = StepValue(attr.attackDelayTime, DEFAULT_TIME);
        if (delay > 0f)
        {
            yield return new WaitForSeconds(delay);
        }
        EndStep();
    }

    /// <summary>
    /// Removes the models this step placed.
    /// </summary>
    public void ClearModel()
    {
        foreach (GameObject obj in m_models)
        {
            if (obj != null)
            {
                if (m_trigger != null && m_trigger.m_load_assert != null)
                {
                    m_trigger.m_load_assert.Remove(obj);
                }
                Object.Destroy(obj);
            }
        }
        m_models.Clear();
    }
}
