/*
 * Model component that loads through its base unchanged and can add a CharacterController centred
 * 1.05 units up, kept in the public controller field.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace ZalveFen
{		
    public class GTAnimation : GTModel
    {
        public CharacterController controller;

        public override IEnumerator Load(string name)
        {
            return base.Load(name);
        }

        public CharacterController AddCharacterController()
        { 
            controller = gameObject.AddComponent<CharacterController>();   
            controller.center = new Vector3(0, 1.05f, 0);
            return controller;
        }
    }
}
