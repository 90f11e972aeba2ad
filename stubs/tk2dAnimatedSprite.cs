// Plain stand-in for 2D Toolkit's animated sprite: Play records the clip that shows.
using UnityEngine;

public class tk2dAnimatedSprite : MonoBehaviour
{
    public delegate void AnimationCompleteDelegate(tk2dAnimatedSprite sprite, int clipId);

    public AnimationCompleteDelegate animationCompleteDelegate;
    public string clipName;

    public void Play(string name) { clipName = name; }
}
