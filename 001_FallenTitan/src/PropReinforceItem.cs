/*
 * Fills one property-enhancement row from PR: the icon, the level against the player's level, the
 * name and the value. RefreshAll sets all four, while RefreshLevel and RefrsehPropValue let
 * callers update a single label. A null PR hides the icon and shows level 0, no name and the value
 * "0".
 */
using FallenTitan;
using UnityEngine;

public class PropReinforceItem : MonoBehaviour
{
    public UISprite sprite;

    public UILabel levelLabel;
    public UILabel nameLabel;
    public UILabel valueLabel;

    public PropertyReinforce PR { get; set; }

    public void RefreshAll()
    {
        SetPropIcon();
        SetLevel();
        SetPropName();
        SetPropValue();
    }

    public void RefreshLevel(int level)
    {
        if (levelLabel != null)
        {
            // Shows the given level over the local role's level, so level 3 with role level 40
            // gives "3/40".
            levelLabel.text = string.Join("/", new string[] { level.ToString(), FTPlayerLocal.roleInfo.m_Level.ToString() });
        }
    }

    public void RefrsehPropValue(string value)
    {
        if (valueLabel != null)
        {
            valueLabel.text = value;
        }
    }

    private void SetPropIcon()
    {
        if (this.sprite != null)
        {
            if (PR == null)
            {
                this.sprite.gameObject.SetActive(false);
            }
            else
            {
                this.sprite.spriteName = PR.index.ToString();
                this.sprite.MakePixelPerfect();
                this.sprite.gameObject.SetActive(true);
            }
        }
    }

    private void SetLevel()
    {
        int level = 0;
        if (PR != null)
        {
            level = PR.level;
        }
        this.RefreshLevel(level);
    }

    private void SetPropName()
    {
        if (nameLabel != null)
        {
            if (PR == null)
            {
                nameLabel.text = null;
            }
            else
            {
                // The name gets a " : " suffix, so a name X shows as "X : ".
                nameLabel.text = " : ".Insert(0, PR.name);
            }
            if (valueLabel != null)
            {
                // Moves the value label to start where the name text ends, at the name's x plus
                // its measured width. This step must come after the name text is set, or the width
                // would be measured on the old text.
                float x = nameLabel.transform.localPosition.x + Utility.ComputeLabelSize(nameLabel).x;
                Vector3 localPos = this.valueLabel.transform.localPosition;
                this.valueLabel.transform.localPosition = new Vector3(x, localPos.y, localPos.z);
            }
        }
    }

    public void SetPropValue()
    {
        string value = "0";
        if (PR != null)
        {
            if (PR.isPercent)
            {
                // Percent values get a trailing sign, so 15 shows as "15%".
                value = "%".Insert(0, PR.value.ToString());
            }
            else
            {
                value = PR.value.ToString();
            }
        }
        RefrsehPropValue(value);
    }
}
