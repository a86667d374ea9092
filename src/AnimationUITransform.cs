using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Moves a RectTransform from StartPosition toward EndPosition in unscaled time, optionally adding
/// a sine sway to its Z rotation.
/// </summary>
public class AnimationUITransform : MonoBehaviour
{
    [SerializeField] Vector3 StartPosition = Vector3.zero;
    [SerializeField] Vector3 EndPosition = Vector3.zero;

    [SerializeField] private float TimeAnimationTick = 0.03f;

    [SerializeField] private RectTransform rectTransform = null;
    [SerializeField, Range(0f, 1f)] private float QuantoAvvicinarsi = 0.3f;

    [SerializeField] private float quantoAspettare = 0f;
    //---------------------------------bolleeeeeeeeeeeee

    [Space]
    [SerializeField] private bool Bolle = false;
    // Quanto deve essere veloce il movimento
    [SerializeField] private float speedBolle = 1.0f;
    // Quanto deve essere lontano il movimento
    [SerializeField] private float rangeBolle = 1.0f;

    private float randomizzatore = 0f;

    /// <summary>
    /// Each enable resets to StartPosition and restarts the approach, so re-showing a panel replays
    /// the animation.
    /// </summary>
    private void OnEnable()
    {
        if (rectTransform == null) { rectTransform = GetComponent<RectTransform>(); }
        rectTransform.anchoredPosition = StartPosition;
        StartCoroutine("AnimationMov");
        randomizzatore = Random.Range(0f, 1f);
    }

    /// <summary>
    /// Each tick closes QuantoAvvicinarsi of the remaining gap, so with 0.3 the gap shrinks to 70%
    /// per tick: 100 units becomes 70, 49, 34.3 and so on until under 0.03.
    /// </summary>
    IEnumerator AnimationMov()
    {
        // Realtime waits keep the animation running while Time.timeScale is zero.
        yield return new WaitForSecondsRealtime(quantoAspettare);

        while (Vector3.Distance(rectTransform.anchoredPosition, EndPosition) > 0.03f)
        {
            //un po probabilmente a causa della posizione sembra che ci sia l'effetto bolle e lo teniamo cosi
            //l'allontanarsi è piu accentuato al centro, piu sembra rallentare piu ti spaventi perchè sta arrivando

            rectTransform.anchoredPosition = Vector3.Lerp(rectTransform.anchoredPosition, EndPosition, QuantoAvvicinarsi);
            yield return new WaitForSecondsRealtime(TimeAnimationTick);
        }

        // Also stops any other coroutine started on this component.
        StopAllCoroutines();

    }

    void Update()
    {
        if (Bolle)
        {
            // randomizzatore offsets the phase so several swaying elements do not move in step;
            // rangeBolle is the peak angle in degrees.
            float angoloBolle = Mathf.Sin((Time.time + randomizzatore) * speedBolle) * rangeBolle;
            rectTransform.rotation = Quaternion.Euler(0, 0, angoloBolle);

        }
    }
}
