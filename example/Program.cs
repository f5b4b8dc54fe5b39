// Does the engine's part.
using UnityEngine;
using UnityEngine.Events;

// Builds an inactive target with an ActivaCosas whose event logs it, and an inactive quad whose
// AnimatedTexture gets two textures without looping. It then calls SetActiveDelayed and logs both
// objects over three half-second frames.
var target = new GameObject { name = "Target", activeSelf = false };
var activa = new GameObject().AddComponent<ActivaCosas>();
activa.activationDelay = 1f;
activa.miEvento = new UnityEvent();
activa.miEvento.AddListener(() => Debug.Log("miEvento: Target active=" + target.activeSelf));

var quad = new GameObject { activeSelf = false };
var material = quad.AddComponent<Renderer>().material;
var anim = quad.AddComponent<AnimatedTexture>();
anim.loop = false;
anim.textures = new[] { new Texture2D { name = "A" }, new Texture2D { name = "B" } };
anim.normal = new[] { new Texture() };
anim.metallic = new[] { null, new Texture() };
// The quad starts inactive, so its components' OnEnable runs only here, once every field above is
// set.
quad.SetActive(true);

activa.SetActiveDelayed(target);
for (int frame = 1; frame <= 3; frame++)
{
    MonoBehaviour.RunFrame(0.5f);
    Debug.Log($"{frame * 0.5f}s: Target active={target.activeSelf}, texture {material.mainTexture}, keywords {string.Join(",", material.keywords)}");
}
