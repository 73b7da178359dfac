/*
 * Pulses this object's mesh material between full and half opacity once Deploy starts the loop, at
 * a normal rate or at the faster rate that Blink can switch to mid-pulse.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TerrainGapFill : MonoBehaviour
{
    private MeshRenderer MR;
    private Material Mat;
    private float BlinkSpeed;
    private float FastBlinkSpeed = 3;

    private void Awake()
    {
        MR = transform.GetComponent<MeshRenderer>();
        // Reading .material gives this renderer its own material instance, so the fade affects
        // only this object.
        Mat = MR.material;
    }

    //點滅ブロックの配置
    public void Deploy(bool isFastBlink)
    {
        // Rate is in alpha units per second: at 1, a full 1→0.5→1 cycle takes about one second,
        // and at 3 about a third.
        BlinkSpeed = isFastBlink ? FastBlinkSpeed : 1f;
        StartCoroutine("AlphaFadeInFadeOut");
    }

    private void OnDisable()
    {
        // Re-enabling does not restart the pulse, so Deploy must be called again.
        StopAllCoroutines();
    }

    // Coroutine Methods

    IEnumerator AlphaFadeInFadeOut()
    {
        Color baseColor = Mat.color;

        float alpha = 1f;
        float minAlpha = 0.5f;

        bool isAlphaIncr = false;

        while (true)
        {
            Mat.color = new Color(baseColor.r, baseColor.g, baseColor.b, alpha);

            if (isAlphaIncr)
            {
                alpha = Mathf.Min(1f, alpha + BlinkSpeed * Time.deltaTime);
                // Min and Max clamp alpha to exactly the bound, so these equality checks reliably
                // flip direction.
                if (alpha == 1f)
                {
                    isAlphaIncr = false;
                }
            }
            else
            {
                alpha = Mathf.Max(minAlpha, alpha - BlinkSpeed * Time.deltaTime);
                if (alpha == minAlpha)
                {
                    isAlphaIncr = true;
                }
            }
            yield return null;
        }
    }

    public void Blink()
    {
        // The running loop reads BlinkSpeed every frame, so this speeds it up without restarting
        // it.
        BlinkSpeed = FastBlinkSpeed;
    }
}
