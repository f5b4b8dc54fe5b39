/*
 * Xunit checks of both components driven by the stub's simulated clock. Each test builds objects,
 * starts the behaviour, then advances time with RunFrame and asserts state between frames.
 */
using UnityEngine;
using UnityEngine.Events;
using Xunit;

public class JobTests
{
    [Fact]
    public void ActivaCosasActivatesAfterDelayThenInvokesEvent()
    {
        var target = new GameObject { activeSelf = false };
        var activa = new GameObject().AddComponent<ActivaCosas>();
        activa.miEvento = new UnityEvent();
        bool seenActive = false;
        activa.miEvento.AddListener(() => seenActive = target.activeSelf);
        activa.SetActiveDelayed(target);
        // At 4.5s the five-second wait has not ended, so target must still be inactive; the next
        // 0.5s reaches 5s, and the event should then see it active.
        MonoBehaviour.RunFrame(4.5f);
        Assert.False(target.activeSelf);
        MonoBehaviour.RunFrame(0.5f);
        Assert.True(seenActive);
    }

    [Fact]
    public void AnimatedTextureRunsOnePassWithoutLoop()
    {
        var quad = new GameObject { activeSelf = false };
        var material = quad.AddComponent<Renderer>().material;
        var anim = quad.AddComponent<AnimatedTexture>();
        anim.loop = false;
        anim.textures = new[] { new Texture2D(), new Texture2D() };
        anim.normal = new[] { new Texture() };
        quad.SetActive(true);
        MonoBehaviour.RunFrame(0.5f);
        Assert.Same(anim.textures[0], material.mainTexture);
        Assert.Contains("_NORMALMAP", material.keywords);
        Assert.Equal(0f, material.properties["_Smoothness"]);
        MonoBehaviour.RunFrame(1f);
        Assert.Same(anim.textures[1], material.mainTexture);
        // normal has only one entry, so the _NORMALMAP keyword set for the first texture is
        // expected to be gone at the second.
        Assert.Empty(material.keywords);
        Assert.False(anim.Activate);
    }
}
