/*
 * Relays selection and typed input to a UIInput under its panel. When InputContentListener reports
 * a change, it scrolls that panel by the label's y scale each time the input's label grows past
 * lineNum lines.
 */
using UnityEngine;

public class UIInputListener : MonoBehaviour
{
    public UIPanel panel;
    public UIInput targetInput;
    public int lineNum;
    private enum ScrollDirection
    {
        no,
        up,
        down,
    }
    /// <summary>
    /// Only the y component is set, so ScrollPanel shifts the clip centre opposite to the panel.
    /// Moving the panel up by d lowers clipRange.y by d, which keeps the visible area in place
    /// while the content moves.
    /// </summary>
    private static Vector4 vec = new Vector4(0, 1, 0, 0);
    private int tempLineNum;
    private ScrollDirection direction;
    private void Start()
    {
        // tempLineNum is the line count already scrolled for. It starts at lineNum and moves one
        // step per InputChange call.
        tempLineNum = this.lineNum;
        if (panel == null)
        {
            panel = transform.parent.GetComponentInChildren<UIPanel>();
        }
    }

    private void OnSelect(bool isSelected)
    {
        if (panel == null)
        {
            return;
        }
        if (targetInput == null)
        {
            targetInput = panel.transform.GetComponentInChildren<UIInput>();
            if (targetInput == null)
            {
                return;
            }
        }
        targetInput.selected = isSelected;

    }
    private void OnInput(string input)
    {
        if (panel == null)
        {
            return;
        }
        if (targetInput == null)
        {
            targetInput = panel.transform.GetComponentInChildren<UIInput>();
            if (targetInput == null)
            {
                return;
            }
        }

        targetInput.gameObject.SendMessage("OnInput", input,SendMessageOptions.DontRequireReceiver);
    }

    private void InputChange()
    {
        int newLineNum = GetLabelLineNum();
        if (newLineNum < 0)
        {
            return; 
        }

        // This grows by only one line per call, even if the label jumped several lines. With
        // lineNum 3 and a label of 5 lines, one call scrolls once and tempLineNum becomes 4.
        if (newLineNum > tempLineNum)//发生变大
        {
            tempLineNum++;
            direction = ScrollDirection.up;
            ScrollPanel(targetInput.label.transform.localScale.y);
        }
        else if (tempLineNum > lineNum)//发生变小
        {
            if (newLineNum < tempLineNum && direction == ScrollDirection.up)
            {
                tempLineNum--;
                ScrollPanel(-targetInput.label.transform.localScale.y);
            }
        }
    }
    private int GetLabelLineNum()
    {
        if (targetInput == null)
        {
            return -1; 
        }
        return (int)targetInput.label.relativeSize.y;
    }


    /// <summary>
    /// 移动panel
    /// </summary>
    /// <param name="distance">移动距离</param>
    private void ScrollPanel(float distance)
    {
        if (panel != null)
        {
            panel.transform.localPosition += distance * Vector3.up;
            panel.clipRange -= distance * vec;
        }
    }
}
