/*
 * Holds the knight's level, experience and hit points, and gives the last knight that woke through
 * Instance.
 */
using UnityEngine;

public class FatKnight : MonoBehaviour
{
    public static FatKnight Instance { get; private set; }
    public PlayMakerFSM playMakerFSM;
    public int level = 1;
    public float exp;
    public float maxExp = 100;
    public float HP = 100;
    public float MaxHp = 100;

    private void Awake()
    {
        Instance = this;
    }
}
