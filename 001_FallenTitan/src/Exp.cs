/*
 * Turns 16 experience-bar marker objects on from an experience value, with one marker for every 60
 * points.
 */
using UnityEngine;

public class Exp
{
    private GameObject[] cutPoint;

    public Exp()
    {
        this.cutPoint = new GameObject[16];
        Transform exp = GameObject.Find("exp").transform;
        for (int i = 1; i <= 16; i++)
        {
            cutPoint[i - 1] = exp.FindChild("cutPoint" + i).gameObject;
        }
    }

    /// <summary>
    /// Only allocates the array and leaves every slot empty. A negative length leaves cutPoint
    /// null.
    /// </summary>
    public Exp(int length)
    {
        if (length >= 0)
        {
            this.cutPoint = new GameObject[length];
        }
    }

    public void SetEnable(float currentExp)
    {
        // Example: a value of 150 gives 150/60 = 2.5, truncated to 2, which turns on cutPoint[1]
        // only.
        int size = (int)(currentExp/ (float)60);
        SetEnable(size);
    }

    public void SetEnable(int size)
    {
        if (size == 0)
        {
            for (int i = 0; i < 16; i++)
            {
                cutPoint[i].SetActive(false);
            }
        }
        else if (size > 0 && size <= 16 && !cutPoint[size-1].activeSelf)
        {
            cutPoint[size-1].SetActive(true);
        }
    }
};
