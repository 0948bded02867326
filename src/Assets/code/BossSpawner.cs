/*
 * Spawns hazards for a timed stage. Every spawnTimer frames a shooting star appears near this
 * object. Whenever the cooldown expires, one hazard prefab loaded in Start is instantiated, chosen
 * by a phase that follows pointCalc's timer. Phase 0 picks randomly among bullets, clouds and
 * walls, and phase 1 spawns only spikes. Each spawn resets the cooldown to a length set by its
 * type.
 */
using UnityEngine;

public class BossSpawner : MonoBehaviour {

    public PointsCalculator pointCalc;
    /// <summary>
    /// Counted in frames, not seconds: starTimer is incremented once per Update before being
    /// compared for equality. With a value of 0 or less, no star ever spawns.
    /// </summary>
    public int spawnTimer;

    private float spawnCooldown;
    private int phase;
    private GameObject clone;
    private Object star;
    private Object bulletBlack;
    private Object bulletBlue;
    private Object bulletRed;
    private Object wall0;
    private Object wall1;
    private Object wall2;
    private Object wall3;
    private Object wall4;
    private Object wall5;
    private Object wall6;
    private Object wall7;
    private Object wall8;
    private Object wall9;
    private Object wall10;
    private Object cloudBlack;
    private Object cloudBlue;
    private Object cloudRed;
    private Object spikeBlue;
    private Object spikeRed;
    private int starTimer;
    private bool cont;

    void Start()
    {
        bulletBlack = Resources.Load("Prefabs/BulletBlack");
        bulletBlue = Resources.Load("Prefabs/BulletBlue");
        bulletRed = Resources.Load("Prefabs/BulletRed");
        wall0 = Resources.Load("Prefabs/Wall0");
        wall1 = Resources.Load("Prefabs/Wall1");
        wall2 = Resources.Load("Prefabs/Wall2");
        wall3 = Resources.Load("Prefabs/Wall3");
        wall4 = Resources.Load("Prefabs/Wall4");
        wall5 = Resources.Load("Prefabs/Wall5");
        wall6 = Resources.Load("Prefabs/Wall6");
        wall7 = Resources.Load("Prefabs/Wall7");
        wall8 = Resources.Load("Prefabs/Wall8");
        wall9 = Resources.Load("Prefabs/Wall9");
        wall10 = Resources.Load("Prefabs/Wall10");
        cloudBlack = Resources.Load("Prefabs/CloudBlack");
        cloudBlue = Resources.Load("Prefabs/CloudBlue");
        cloudRed = Resources.Load("Prefabs/CloudRed");
        spikeBlue = Resources.Load("Prefabs/SpikeBlue");
        spikeRed = Resources.Load("Prefabs/SpikeRed");
        phase = 1;
        // Holds back the first hazard for at least 5 seconds, on top of the timer gate below.
        spawnCooldown = 5f;

        //shooting star
        star = Resources.Load("Prefabs/ShootingStar");
        starTimer = 0;

        cont = true;
    }

    void Update()
    {
        starTimer++;
        if (starTimer == spawnTimer)
        {
            // Integer Random.Range excludes its upper bound, and integer division truncates. The
            // offsets are therefore whole units, -10 to 9 in x and -6 to 5 in y.
            Object.Instantiate(star, transform.position + new Vector3(Random.Range(-100, 100) / 10, Random.Range(-60, 60)/ 10, -5), Quaternion.identity);
            starTimer = 0;
        }

        spawnCooldown -= Time.deltaTime;

        // Example: a timer of 25 gives (25-5)%40 = 20, so phase becomes 0; a timer of 45 gives 0,
        // so phase returns to 1. The phase checks stop a flip from repeating while the timer holds
        // the same value.
        if ((pointCalc.getTimer() - 5) % 40 == 20 && phase == 1)
        {
            phase = 0;
        }
        else if ((pointCalc.getTimer() - 5) % 40 == 0 && phase == 0)
        {
         phase = 1;   
        }

        // The timer % 20 > 5 test adds quiet gaps: a timer of 42 gives 2, so nothing spawns.
        if (pointCalc.getTimer() > 5 && spawnCooldown <= 0f && !PointsCalculator.gameOver && pointCalc.getTimer() % 20 > 5)
        {
            if (phase == 0)
            {
                // r is 0, 1 or 2 with equal odds.
                int r = Random.Range(0, 3);

                if (r == 0)
                {
                    spawnBullet();
                    spawnCooldown = 0.2f;
                }
                else if (r == 1)
                {
                    spawnCloud();
                    spawnCooldown = 0.3f;
                }
                else if (r == 2)
                {
                    spawnWall();
                    spawnCooldown = 1f;
                }
            }
            else if (phase == 1)
            {
                 spawnSpike();
                 spawnCooldown = 0.7f;
            }
        }
    }

    public void spawnBullet()
    {
        int r = Random.Range(0, 3);
        if (r == 0)
            Object.Instantiate(bulletBlue);
        else if(r == 1)
            Object.Instantiate(bulletRed);
        else
            Object.Instantiate(bulletBlack);
    }

    public void spawnWall()
    {
        // r runs from 0 to 10, giving each of the eleven wall prefabs equal odds.
        int r = Random.Range(0, 11);
        if (r == 0)
            Object.Instantiate(wall0);
        else if (r == 1)
            Object.Instantiate(wall1);
        else if (r == 2)
            Object.Instantiate(wall2);
        else if (r == 3)
            Object.Instantiate(wall3);
        else if (r == 4)
            Object.Instantiate(wall4);
        else if (r == 5)
            Object.Instantiate(wall5);
        else if (r == 6)
            Object.Instantiate(wall6);
        else if (r == 7)
            Object.Instantiate(wall7);
        else if (r == 8)
            Object.Instantiate(wall8);
        else if (r == 9)
            Object.Instantiate(wall9);
        else
            Object.Instantiate(wall10);
    }

    public void spawnCloud()
    {
        int r = Random.Range(0, 3);
        if (r == 0)
            Object.Instantiate(cloudBlue);
        else if (r == 1)
            Object.Instantiate(cloudRed);
        else
            Object.Instantiate(cloudBlack);
    }

    public void spawnSpike()
    {
        // r is 0 or 1, so exactly one spike spawns per call.
        int r = Random.Range(0, 2);
        if (r == 0)
        {
            Object.Instantiate(spikeBlue);
        }
        if (r == 1)
        {
            Object.Instantiate(spikeRed);
        }
    }
}
