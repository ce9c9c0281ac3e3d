/*
 * Exposes two particle systems to the inspector; Awake and Start are empty.
 */
using UnityEngine;

public class MypageEffBg : MonoBehaviour
{
    [SerializeField]
    public ParticleSystem triangle;
    [SerializeField]
    public ParticleSystem sakura;

    void Awake()
    {
    }

    void Start()
    {
	}
}
