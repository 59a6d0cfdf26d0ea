/*
 * Flickers the sprite endlessly: LeanTween ping-pongs X and Y scale on different periods, while
 * the coroutine toggles the renderer every 0.03 seconds.
 */
using System.Collections;
using UnityEngine;

public class AfterBurner : MonoBehaviour
{
    public IEnumerator Start()
    {
        LeanTween.scaleX(gameObject, 1.35f, 0.09f).setRepeat(-1).setLoopPingPong();
        LeanTween.scaleY(gameObject, 0.8f, 0.076f).setRepeat(-1).setLoopPingPong();

        SpriteRenderer sr = GetComponent<SpriteRenderer>();
        while (true)
        {
            sr.enabled = !sr.enabled;
            yield return new WaitForSeconds(0.03f);
        }
    }
}
