/*
 * Swaps a UITexture between a normal and a pressed image as the object is pressed and released,
 * starting on the normal image with an unlit transparent shader.
 */
using UnityEngine;
using ZalveFen;

public class TextureButton : MonoBehaviour
{

    private UITexture texture;
    public Texture2D normalTexture;
    public Texture2D pressTexture;
    // Use this for initialization
    void Start()
    {

        if (normalTexture == null || pressTexture == null)
        {
            Helper.LogError("texture null.....");
        }

        texture = transform.GetComponent<UITexture>();

        if (texture == null)
        {
            Helper.LogError("texture null.....");
        }

        texture.mainTexture = normalTexture;

        texture.shader = Shader.Find("Unlit/Transparent Colored");
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnPress(bool is_press)
    {
        // NGUI sends true on press and false on release, so the texture returns to normal on
        // release.
        texture.mainTexture = is_press ? pressTexture : normalTexture;
    }


    private void OnClick()
    {
    }


}
