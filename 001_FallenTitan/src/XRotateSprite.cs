/*
 * Animates a digit sprite like a rolling counter. Rotate picks single-digit sprite names when
 * single_double is 0 and doubled names otherwise. The chosen coroutine then steps the sprite from
 * 0 up to the destination, one frame every 0.06 seconds.
 */
using UnityEngine;
using System.Collections;

public class XRotateSprite : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
    public void Rotate(int destinition ,int single_double)
    {
        if (single_double == 0)
        {
            StartCoroutine(RotateSprite(destinition));
        }
        else
        {
            StartCoroutine(DoubleRotateSprite(destinition));
        }
    }
    /// <summary>
    /// Shows "0", "1", and so on up to destinition, so 3 gives four frames over about 0.24 seconds.
    /// A destination of 0 leaves the sprite as it is.
    /// </summary>
    private IEnumerator RotateSprite(int destinition)
    {
        if (destinition != 0)
        {
            int cur_value = 0;
            UISprite sprite = this.gameObject.GetComponent<UISprite>();
            sprite.spriteName = "0";
            if (destinition > 5)
            {
                while (cur_value < destinition + 1)
                {
                    sprite.spriteName = cur_value.ToString();
                    yield return new WaitForSeconds(0.06f);
                    cur_value++;

                }
            }
            else
            {
                while (cur_value < destinition + 1)
                {
                    sprite.spriteName = cur_value.ToString();
                    yield return new WaitForSeconds(0.06f);
                    cur_value++;

                }
            }
        }
    }
   
    /// <summary>
    /// Steps the same way, but each name is the number written twice: "00", "11", "22" for
    /// destination 2. Values above 9 give names like "1010".
    /// </summary>
    private IEnumerator DoubleRotateSprite(int destinition)
    {
        if (destinition != 0)
        {
            int cur_value = 0;
            UISprite sprite = this.gameObject.GetComponent<UISprite>();
            sprite.spriteName = "00";
            if (destinition > 5)
            {
                while (cur_value < destinition + 1)
                {
                    sprite.spriteName = cur_value.ToString() + cur_value.ToString();
                    yield return new WaitForSeconds(0.06f);
                    cur_value++;

                }
            }
            else
            {
                while (cur_value < destinition + 1)
                {
                    sprite.spriteName = cur_value.ToString() + cur_value.ToString();
                    yield return new WaitForSeconds(0.06f);
                    cur_value++;

                }
            }
        }
     }
}
