// Stands in for the Unity player: the first scene, which the source does not contain, built as Unity would load it.
using System;
using FallenTitan;
using UnityEngine;
using ZalveFen;

namespace PlayerHost
{
    public static class FirstScene
    {
        /// <summary>The paths under the update manager that GTUpdateManager.Start looks up (its progress bar and tip).</summary>
        private static readonly string[] UpdateManagerPaths =
        {
            "ui/Camera/Panel/Anchor_bottom/Background/progress",
            "ui/Camera/Panel/Anchor_bottom/Background/tip"
        };

        /// <summary>
        /// Names the project's user layers, then makes the scene's two roots: "GTUpdateManager" (active, holding
        /// GTUpdateManager, its ui children blank placeholders) and "FTSceneManager" (inactive until the update check
        /// ends, holding FTSceneManager and the damage numbers' pools). Both are placeholder roots: the art they had in the scene is missing.
        /// </summary>
        public static void Build()
        {
            foreach (GTSceneManager.LAYER layer in Enum.GetValues(typeof(GTSceneManager.LAYER)))
            {
                EngineLoop.DefineLayer((int)layer, layer.ToString());
            }

            GameObject sceneManager = new GameObject("FTSceneManager");
            EngineLoop.MarkPlaceholder(sceneManager);
            sceneManager.SetActive(false);
            sceneManager.AddComponent<FTSceneManager>();
            // The pools of the damage numbers that FightSceneUI shows in a battle (DamageHolderManager on
            // "DamageShowHolder"): one DamageObjHolder a kind of number, holding the popup it copies (ui/damage/<kind>).
            Transform damage = sceneManager.transform.Find("DamageShowHolder");
            damage.gameObject.AddComponent<DamageHolderManager>();
            foreach (string kind in new[] { "NormalNum", "CritNum", "ImageDamage" })
            {
                damage.Find(kind).gameObject.AddComponent<DamageObjHolder>().m_SourceObj = (GameObject)Resources.Load("ui/damage/" + kind);
            }

            GameObject updateManager = new GameObject("GTUpdateManager");
            EngineLoop.MarkPlaceholder(updateManager);
            foreach (string path in UpdateManagerPaths)
            {
                updateManager.transform.Find(path);
            }
            Transform ui = updateManager.transform.Find("ui");
            foreach (Transform t in ui.GetComponentsInChildren<Transform>(true))
            {
                t.gameObject.layer = (int)GTSceneManager.LAYER.UI;
            }
            updateManager.AddComponent<GTUpdateManager>();
        }
    }
}
