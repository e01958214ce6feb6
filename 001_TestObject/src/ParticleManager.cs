/*
 * Restarts the listed particle systems once a second for as long as the coroutine runs;
 * StopParticle ends the loop and stops them.
 */
using System.Collections;
using UnityEngine;

public class ParticleManager : MonoBehaviour
{
    public ParticleSystem[] particles;

    Coroutine coroutine;

    public void PlayParticle()
    {
        coroutine = StartCoroutine(PlayAllParticle());
    }

    public void StopParticle()
    {
        if (coroutine != null)
            StopCoroutine(coroutine);
        Stop();
    }

    /// <summary>
    /// Stop must come before Play: Play skips systems already playing, so without it a running
    /// system would not restart.
    /// </summary>
    IEnumerator PlayAllParticle()
    {
        Stop();
        Play();

        while (true)
        {
            yield return new WaitForSeconds(1);
            Stop();
            Play();
        }
    }

    void Stop()
    {
        foreach (ParticleSystem p in particles)
        {
            if (p.isPlaying)
            {
                p.Stop();
            }
        }
    }

    void Play()
    {
        foreach (ParticleSystem p in particles)
        {
            if (!p.isPlaying)
            {
                p.Play();
            }
        }
    }
}
