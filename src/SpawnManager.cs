/*
 * Cycles three enemy spawners through a list of enemy prefabs on a timer. Start copies the base
 * damage, hp and point values to each SpawnEnemy and gives each spawner the prefab at its own
 * offset plus the current wave. Every timePerWave seconds, Update raises level and wave and calls
 * UpgradeEnemy, which moves each spawner on to the next prefab. When a spawner's index would reach
 * 40, wave and that spawner's offset go back to zero and UpgradeEnemyStats raises the stats of all
 * three spawners.
 */
using System;
using UnityEngine;

[Serializable]
public class SpawnManager : MonoBehaviour
{
    /// <summary>
    /// Offsets 0, 1 and 2 start the spawners on neighbouring prefabs, with a 20 second wave and the
    /// multipliers that UpgradeEnemyStats uses.
    /// </summary>
    public SpawnManager()
    {
        this.spawner1 = 1;
        this.spawner2 = 2;
        this.timePerWave = 20;
        this.waveDmgMult = 10;
        this.waveHpMult = 20;
        this.wavePointMult = 10;
    }

    public virtual void Main()
    {
    }

    public virtual void Start()
    {
        // spawnerPrefab needs at least three entries that carry a SpawnEnemy component.
        this.spawnenemy0 = this.spawnerPrefab[0].GetComponent("SpawnEnemy") as SpawnEnemy;
        this.spawnenemy1 = this.spawnerPrefab[1].GetComponent("SpawnEnemy") as SpawnEnemy;
        this.spawnenemy2 = this.spawnerPrefab[2].GetComponent("SpawnEnemy") as SpawnEnemy;
        this.spawnenemy0.Objectman[0] = this.enemyPrefab[this.spawner0 + this.wave];
        this.spawnenemy1.Objectman[0] = this.enemyPrefab[this.spawner1 + this.wave];
        this.spawnenemy2.Objectman[0] = this.enemyPrefab[this.spawner2 + this.wave];
        this.spawnenemy0.enemyDmg = this.enemyDmg;
        this.spawnenemy1.enemyDmg = this.enemyDmg;
        this.spawnenemy2.enemyDmg = this.enemyDmg;
        this.spawnenemy0.enemyHp = this.enemyHp;
        this.spawnenemy1.enemyHp = this.enemyHp;
        this.spawnenemy2.enemyHp = this.enemyHp;
        this.spawnenemy0.enemyPoint = this.enemyPoint;
        this.spawnenemy1.enemyPoint = this.enemyPoint;
        this.spawnenemy2.enemyPoint = this.enemyPoint;
    }

    public virtual void Update()
    {
        this.waveTimer += Time.deltaTime;
        // The wave advances once waveTimer reaches timePerWave. The timer is set to zero rather
        // than reduced, so the part of the frame past the limit is dropped.
        if (!(this.waveTimer < this.timePerWave))
        {
            this.level++;
            this.wave++;
            this.waveTimer = 0;
            this.UpgradeEnemy();
        }
    }
    
    public virtual void UpgradeEnemy()
    {
        // enemyPrefab needs at least 40 entries. Branches run in order 0, 1, 2 and share wave, so
        // a reset sets wave to 0 before the next branch reads it. Example with default offsets at
        // wave 38: spawner0 gets prefab 38, spawner1 gets 39, and spawner2 reaches 40, so it
        // resets to prefab 0. On the next wave the offsets 0, 1, 0 plus wave 1 give prefabs 1, 2,
        // 1.
        if (this.spawner0 + this.wave < 40)
            this.spawnenemy0.Objectman[0] = this.enemyPrefab[this.spawner0 + this.wave];
        else if (this.spawner0 + this.wave >= 40)
        {
            this.wave = 0;
            this.spawner0 = 0;
            this.spawnenemy0.Objectman[0] = this.enemyPrefab[0];
            this.UpgradeEnemyStats();
        }
        if (this.spawner1 + this.wave < 40)
            this.spawnenemy1.Objectman[0] = this.enemyPrefab[this.spawner1 + this.wave];
        else if (this.spawner1 + this.wave >= 40)
        {
            this.wave = 0;
            this.spawner1 = 0;
            this.spawnenemy1.Objectman[0] = this.enemyPrefab[0];
            this.UpgradeEnemyStats();
        }
        if (this.spawner2 + this.wave < 40)
            this.spawnenemy2.Objectman[0] = this.enemyPrefab[this.spawner2 + this.wave];
        else if (this.spawner2 + this.wave >= 40)
        {
            this.wave = 0;
            this.spawner2 = 0;
            this.spawnenemy2.Objectman[0] = this.enemyPrefab[0];
            this.UpgradeEnemyStats();
        }
    }
    
    public virtual void UpgradeEnemyStats()
    {
        // Each raise adds base times multiplier to the spawner's current value, so every reset
        // adds the same step; base hp 5 with multiplier 20 adds 100. Ordinary waves leave stats
        // unchanged.
        this.spawnenemy0.enemyDmg = this.spawnenemy0.enemyDmg + this.enemyDmg * this.waveDmgMult;
        this.spawnenemy1.enemyDmg = this.spawnenemy1.enemyDmg + this.enemyDmg * this.waveDmgMult;
        this.spawnenemy2.enemyDmg = this.spawnenemy2.enemyDmg + this.enemyDmg * this.waveDmgMult;
        this.spawnenemy0.enemyHp = this.spawnenemy0.enemyHp + this.enemyHp * this.waveHpMult;
        this.spawnenemy1.enemyHp = this.spawnenemy1.enemyHp + this.enemyHp * this.waveHpMult;
        this.spawnenemy2.enemyHp = this.spawnenemy2.enemyHp + this.enemyHp * this.waveHpMult;
        this.spawnenemy0.enemyPoint = this.spawnenemy0.enemyPoint + this.enemyPoint * this.wavePointMult;
        this.spawnenemy1.enemyPoint = this.spawnenemy1.enemyPoint + this.enemyPoint * this.wavePointMult;
        this.spawnenemy2.enemyPoint = this.spawnenemy2.enemyPoint + this.enemyPoint * this.wavePointMult;
    }

    public GameObject[] enemyPrefab;

    public GameObject[] spawnerPrefab;

    public int enemyDmg;

    public int enemyHp;

    public int enemyPoint;

    public int enemyTotal;

    public SpawnEnemy spawnenemy0;

    public SpawnEnemy spawnenemy1;

    public SpawnEnemy spawnenemy2;

    public float waveTimer;

    public int wave;

    public int level;

    public int spawner0;

    public int spawner1;

    public int spawner2;

    public int timePerWave;

    public int waveDmgMult;

    public int waveHpMult;

    public int wavePointMult;
}
