/*
 * Makes a UI arrow that flips between two positions and two rotations each time it is clicked.
 * Movement is handled by an NGUI SpringPosition found on this object or a parent. A click plays a
 * sound, enables the spring and then forwards the click to the other registered arrows. When the
 * spring finishes, MoveFinish swaps the stored endpoints, so the next click sends the spring back
 * the way it came.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Arrow:MonoBehaviour
{
    SpringPosition sp;
    private Vector3 startPos;
    private Vector3 endPos;

    /// <summary>
    /// Captured in Start, before the first click, so that the first finished move applies
    /// endEulerAngles.
    /// </summary>
    private Vector3 startEulerAngles;
    public Vector3 endEulerAngles;

    private List<Arrow> arrowList;

    void Start()
    {
        sp = NGUITools.FindInParents<SpringPosition>(gameObject);

        if (sp != null)
        {    
            startPos = sp.transform.localPosition;
            endPos = sp.target;

            // The spring reports each finished move here, which lets the endpoints swap after
            // every trip.
            sp.onFinished = MoveFinish;
        }

        startEulerAngles = transform.localEulerAngles;
    }

    public void OnClick()
    {
        StartCoroutine(AudioManager.singleton().playEff(@"uieffect/OpenWindow.mp3"));

        if (sp != null)
        {
            sp.enabled = true;
        }      

        OtherArrowMove();
    }

    /// <summary>
    /// The parameter hides the field of the same name. Example: if startPos is A and the target is
    /// B, after the first move startPos becomes B and endPos and the target become A.
    /// </summary>
    void MoveFinish(SpringPosition sp)
    {
        if (endEulerAngles != startEulerAngles)
        {
            if (sp != null)
            {
                transform.localRotation = Quaternion.Euler(endEulerAngles.x, endEulerAngles.y, endEulerAngles.z);
                // Swapping the angles means the next finished move applies the other rotation.
                ChangeCoord(ref startEulerAngles, ref endEulerAngles);
            }
        }

        if(endPos != startPos)
        {
            if (sp != null)
            {
                ChangeCoord(ref startPos, ref endPos);
            }
        }

        if (sp != null)
        {
            sp.target = endPos;
        }
    }

    void ChangeCoord(ref Vector3 v1, ref Vector3 v2)
    {
        Vector3 tmp = v1;
        v1 = v2;
        v2 = tmp;
    }

    /// <summary>
    /// Null and duplicate arrows are ignored, so each linked arrow is told about a click only once.
    /// </summary>
    public void RegisterArrow(Arrow arrow)
    {
        if (arrow == null)
        {
            return;
        }

        if (arrowList == null)
        {
            arrowList = new List<Arrow>();
        }

        if (arrowList.Contains(arrow))
        {
            return;
        }

        arrowList.Add(arrow);
    }

    void OtherArrowMove()
    {
        if(arrowList != null)
        {
            if(arrowList.Count > 0)
            {
                foreach(Arrow arrow in arrowList)
                {
                    if (arrow != null)
                    {
                        // With DontRequireReceiver, a target that has no OnClick method is skipped
                        // without an error.
                        arrow.gameObject.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
                    }
                }
            }
        }
    }
}
