/*
 * On every enable, including in edit mode, jumps to a random point within ±10 x and ±5 y and plays
 * its sound.
 */
using UnityEngine;

[ExecuteInEditMode]
public class Fireworks:MonoBehaviour
{
    public AudioSource audioSource;
    void OnEnable()
    {
        transform.position = new Vector3(Random.Range(-10f,10f),Random.Range(-5f,5f));
        audioSource.Play();
    }
}
