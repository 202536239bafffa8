/*
 * Gives a soldier model its facing, its animator flags and its body skin. changeImage builds a
 * texture name from digits in ImageName and loads it either as an asset bundle through WWWManager,
 * when that manager is in use, or through SoliderManager by resource path. Bundles that load are
 * recorded so that OnDestroy can release them through WWWManager.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using com.think.manager.solider;
using System;
using com.think.data;

public class SigleSoliderItem : MonoBehaviour
{
    public const string STATE_INFO_RUN = "Run";
    public const string STATE_INFO_ATTACK = "Attack";
    public const string STATE_INFO_ATTACKED = "Attacked";

    public Animator animator;
    public SkinnedMeshRenderer[] renders;
    public int[] materialsIndexes;
    public SoliderMaterialType[] materialsType;

    private bool mIsEnemy = false;

    public bool IsGeneral { get; set; }
    public string ImageName { get; set; }

    private List<string> bundleNames = new List<string>();

    private void Awake()
    {
        if (animator == null)
        {
            animator = GetComponent<Animator>();
        }
    }

    private void OnDestroy()
    {
        this.removeAsset();
    }

    public bool IsEnemy
    {
        set
        {
            if (mIsEnemy != value)
            {
                mIsEnemy = value;
                // Rotates only when the value changes, so setting the same side twice never turns
                // the model back round; the default is false (facing unchanged).
                animator.transform.Rotate(new Vector3(0f, 180f, 0f));
            }
        }
    }

    /// <summary>
    /// stateInfo is expected to be one of the STATE_INFO constants, used as a bool parameter name
    /// on the animator.
    /// </summary>
    public void setState(string stateInfo, bool value)
    {
        this.animator.SetBool(stateInfo, value);
    }

    /// <summary>
    /// 改变皮肤
    /// </summary>
    public void changeImage()
    {
        // ImageName needs at least five characters, with digits at positions 0, 2 and 4, or
        // Convert.ToInt32 throws; for example "1a2b3" gives index 1*10000+3 = 10003 and variant
        // temp_2 = 2.
        int index = 0;
        char[] imageNames = ImageName.ToCharArray();

        int temp_0 = Convert.ToInt32(String.Empty + imageNames[0]);
        index += temp_0 * 10000;

        int temp_1 = Convert.ToInt32(String.Empty + imageNames[4]);
        index += temp_1;

        int temp_2 = Convert.ToInt32(String.Empty + imageNames[2]);

        int lenth = renders.Length;

        for (int i = 0; i < lenth; i++)
        {
            SkinnedMeshRenderer render = renders[i];
            Material mat = render.materials[materialsIndexes[i]];
            // Only BODY-type slots whose material has no texture yet are skinned, so calling this
            // again leaves already-skinned slots alone.
            if (mat.mainTexture == null && materialsType[i] == SoliderMaterialType.BODY)
            {
                string s = index + "_BODY";

                if (WWWManager.instance.Used)
                {
                    if (temp_2 > 0)
                    {
                        StartCoroutine(loadLocalTexture(render, materialsIndexes[i], mat, s, temp_2));
                    }
                    else
                    {
                        loadDefaultTexture(render, materialsIndexes[i], mat, s);
                    }
                }
                else
                {
                    if (temp_2 > 0)
                    {
                        // A variant above zero appends "_0" plus variant+1, so variant 2 on index
                        // 10003 gives "10003_BODY_03"; variant 0 uses the plain name.
                        s = s + "_0" + (temp_2 + 1);
                    }
                    string path = "Prefabs/component/fight/Fbx/" + s;
                    render.materials[materialsIndexes[i]] = new Material(mat);
                    render.materials[materialsIndexes[i]].mainTexture = SoliderManager.instance.loadSoliderTexture(path);
                }
            }
        }
    }

    private void loadDefaultTexture(SkinnedMeshRenderer render, int index, Material mat, string textureName)
    {
        string path = "Prefabs/component/fight/Fbx/" + textureName;
        render.materials[index] = new Material(mat);
        render.materials[index].mainTexture = SoliderManager.instance.loadSoliderTexture(path);
    }

    private void removeAsset()
    {
        if (bundleNames.Count > 0)
        {
            for (int i = 0, sum = bundleNames.Count; i < sum; i++)
            {
                WWWManager.instance.Remove(bundleNames[i]);
            }
            bundleNames.Clear();
        }
    }

    private IEnumerator loadLocalTexture(SkinnedMeshRenderer render, int index, Material mat, string textureName, int p)
    {
        // Uses the same "_0" plus p+1 suffix as the resource-path branch, then adds ".unity3d" for
        // the bundle name.
        string bundleName = textureName + "_0" + (p + 1) + ".unity3d";
        WWW w = WWWManager.instance.Get(bundleName);
        yield return w;
        if (string.IsNullOrEmpty(w.error))
        {
            bundleNames.Add(bundleName);
            render.materials[index] = new Material(mat);
            render.materials[index].mainTexture = w.assetBundle.mainAsset as Texture2D;
        }
        else
        {
            // On a failed download the bundle entry is removed at once and not recorded, and the
            // unsuffixed default texture is used instead.
            WWWManager.instance.Remove(bundleName);
            loadDefaultTexture(render, index, mat, textureName);
        }
        yield break;
    }
}
