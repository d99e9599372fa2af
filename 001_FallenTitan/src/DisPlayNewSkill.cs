using UnityEngine;

/// <summary>
/// Dis play new skill.
/// 显示新技能和升级技能
/// </summary>
public delegate void DisPlayNewSkill(string name,bool is_show,Vector3 vec);
