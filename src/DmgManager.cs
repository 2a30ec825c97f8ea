/*
 * Base MonoBehaviour whose damage and particle hooks are empty virtual methods that subclasses can
 * override.
 */
using System;
using UnityEngine;

[Serializable]
public class DmgManager : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual int ApplayDamage(int damage, Vector3 dirdamge, GameObject attacker)
    {
        // This base version reports zero for every hit.
        return 0;
    }

    public virtual void AddParticle(Vector3 pos)
    {
    }
}
