// Stand-in for GrayscaleEffect, the image effect of Unity's Standard Assets that draws a camera's
// view in shades of grey. With no rendering it holds its shader.
using UnityEngine;

public class GrayscaleEffect : MonoBehaviour
{
    public Shader shader;
}
