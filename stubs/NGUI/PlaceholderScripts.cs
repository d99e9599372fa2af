// Stand-in for NGUI 2.x: its scripts are parts of the missing art, so a placeholder makes them on lookup as it makes the
// engine's parts (a script of the game it does not make).
using System.Runtime.CompilerServices;
using UnityEngine;

static class PlaceholderScripts
{
    [ModuleInitializer]
    internal static void Register()
    {
        GameObject.PlaceholderScripts.UnionWith(new[]
        {
            typeof(GrayscaleEffect), typeof(IgnoreTimeScale), typeof(SpringPanel), typeof(SpringPosition), typeof(TweenAlpha),
            typeof(TweenColor), typeof(TweenPosition), typeof(TweenRotation), typeof(TweenScale), typeof(TweenTransform),
            typeof(UIAnchor), typeof(UIAtlas), typeof(UIButton), typeof(UIButtonMessage), typeof(UIButtonScale),
            typeof(UIButtonTween), typeof(UICamera), typeof(UICenterOnChild), typeof(UICheckbox), typeof(UICheckboxControlledObject),
            typeof(UIDragPanelContents), typeof(UIDraggablePanel), typeof(UIEventListener), typeof(UIFont), typeof(UIForwardEvents),
            typeof(UIGrid), typeof(UIImageButton), typeof(UIInput), typeof(UILabel), typeof(UIPanel), typeof(UIRoot),
            typeof(UIScrollBar), typeof(UISlider), typeof(UISprite), typeof(UITable), typeof(UITexture), typeof(UIViewport),
            typeof(UIWidget)
        });
    }
}
