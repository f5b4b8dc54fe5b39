/*
 * Cycles this object's renderer material through the textures array on a timer, setting albedo,
 * normal map and metallic map for each index. OnEnable starts the change coroutine, which waits
 * Delay seconds before every index, so index 0 appears only after the first delay. The normal and
 * metallic arrays are matched to textures by index, and a missing or out-of-range entry turns that
 * shader keyword off. With loop off, Activate is cleared after one pass and the coroutine ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AnimatedTexture : MonoBehaviour
{
    [Tooltip("Activates the script, must be set before playmode")]
    public bool Activate = true;
    public bool loop = true;

    [Space(10)]
    [Tooltip("If unchecked, stops texture change (keeps last one set)")]
    public bool useAlbedo = true;
    [Tooltip("If unchecked, stops normal map change (keeps last one set)")]
    public bool useNormalMaps = true;
    [Tooltip("If unchecked, stops specular change (keeps last one set)")]
    public bool UseSpecular = true;

    [Space(10)]
    [Tooltip("General delay between each texture and the next")]
    public float Delay = 0.5f;

    [Space(10)]
    public Texture2D[] textures = new Texture2D[1];
    public Texture[] normal = new Texture[1];
    public Texture[] metallic = new Texture[1];

    void OnEnable()
    {
        StartCoroutine(change());
    }

    void Update()
    {

    }

    public IEnumerator change()
    {
        while (Activate)
        {
            // An empty textures array ends the coroutine at once, because the for loop would never
            // yield and the while loop would spin forever.
            if (textures.Length == 0)
            {
                yield break;
            }
            for (int i = 0; i < textures.Length; i++)
            {
                yield return new WaitForSeconds(Delay);
                if (useAlbedo)
                {
                    GetComponent<Renderer>().material.mainTexture = textures[i];
                }
                
                if (useNormalMaps)
                {
                    // With 4 textures and 2 normal maps, for example, indices 2 and 3 turn the
                    // normal map off.
                    if (i < normal.Length && normal[i] != null)
                    {
                        GetComponent<Renderer>().material.EnableKeyword("_NORMALMAP");
                        GetComponent<Renderer>().material.SetTexture("_BumpMap", normal[i]);
                    }
                    else
                    {
                        GetComponent<Renderer>().material.DisableKeyword("_NORMALMAP");
                    }
                }

                if (UseSpecular)
                {
                    if (i < metallic.Length && metallic[i] != null)
                    {
                        GetComponent<Renderer>().material.EnableKeyword("_METALLICGLOSSMAP");
                        GetComponent<Renderer>().material.SetTexture("_MetallicGlossMap", metallic[i]);
                    }
                    else
                    {
                        // A missing metallic map for this index also sets _Smoothness to 0.
                        GetComponent<Renderer>().material.DisableKeyword("_METALLICGLOSSMAP");
                        GetComponent<Renderer>().material.SetFloat("_Smoothness", 0);
                    }
                }
            }
            if (!loop)
            {
                Activate = false;
            }
        }
    }
}
