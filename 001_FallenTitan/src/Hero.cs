/*
 * Drives the hero's HUD. It holds the blood, magic and experience fill sprites and 16 experience
 * markers, all found by scene path when the object is built. GetBlood and GetMagic set a fill
 * ratio and return the "current/max" label text. SetExp fills the experience bar and turns on the
 * matching number of markers. All sprite updates go through UpdateSprite, which limits the fill
 * value.
 */
using UnityEngine;

public class Hero
{
    private GameObject[] cutPoint;
    private UISprite spriteBlood;
    private UISprite spriteMagic;
    private UISprite spriteExp;

    public Hero()
    {
        this.cutPoint = new GameObject[16];
        Transform exp = GameObject.Find("exp").transform;
        for (int i = 1; i <= 16; i++)
        {
            cutPoint[i - 1] = exp.FindChild("cutPoint" + i).gameObject;
        }

        spriteBlood = GameObject.Find("Anchor TopLeft/hero/blood").GetComponent<UISprite>();
        spriteMagic = GameObject.Find("Anchor TopLeft/hero/magic").GetComponent<UISprite>();
        spriteExp = GameObject.Find("Anchor Bottom/exp/SlicedSprite (exp center)").GetComponent<UISprite>();
    }

    public string GetBlood(int hpNow, int hp)
    {
        // A maximum of zero gives an empty bar and avoids dividing by zero. The returned label is
        // still built from the raw numbers.
        UpdateSprite(spriteBlood, hp == 0 ? 0 : (float)hpNow / (float)hp);
        return hpNow + "/" + hp;
    }

    public string GetMagic(int mpNow, int mp)
    {
        UpdateSprite(spriteMagic, mp == 0 ? 0 : (float)mpNow / (float)mp);
        return mpNow + "/" + mp;
    }

    public void SetExp(int exp, int expUp)
    {
        float scale;
        if (expUp == 0)
        {
            scale = 0;
        }
        else
        {
            scale = (float)exp / (float)expUp;
        }
        UpdateSprite(spriteExp, scale);
        // Example: 300 out of 1000 gives a scale of 0.3, then 0.3 × 16 = 4.8 truncated to 4, so
        // cutPoint[0] to cutPoint[3] are turned on.
        int size = (int)(scale* 16);
        // A full bar (size 16) hides every marker, the same as an empty one.
        if (size == 0 || size == 16)
        {
            for (int i = 0; i < 16; i++)
            {
                cutPoint[i].SetActive(false);
            }
        }
        else if (size > 0 && size < 16)
        {
            for (int i = 0; i < 16; i++)
            {
                if (i < size)
                {
                    cutPoint[i].SetActive(true);
                }
                else
                {
                    cutPoint[i].SetActive(false);
                }
            }
        }
    }

    private void UpdateSprite(UISprite sprite, float scale)
    {
        if (sprite == null)
        {
            return;
        }

        // A ratio above 1 shows an empty bar rather than a full one.
        if (scale > 1)
        {
            sprite.fillAmount = 0;
            return;
        }

        sprite.fillAmount = scale;
    }
};
