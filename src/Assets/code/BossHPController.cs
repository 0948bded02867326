/*
 * Draws the boss HP bar from the shared static HP. On the first frame HP is zero or less, it marks
 * a win and spawns the HUD off-screen. Two seconds later it moves the score box and removes its
 * parent.
 */
using UnityEngine;

public class BossHPController : BossController {
    public GameObject scoreTextbox;
    private Object gameOver;

    void Start()
    {
        gameOver = Resources.Load("Prefabs/Hud");
    }

    void Update()
    {
        string path = "Sprites/hp/hp" + approximate(enemy_hp).ToString();
        transform.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(path);

        if (getHP() <= 0 && !(PointsCalculator.win))
        {
            PointsCalculator.win = true;
            PointsCalculator.gameOver = true;
            Object.Instantiate(gameOver, new Vector3(1000, 1000, 0), Quaternion.identity);
            Invoke("moveScoreTextbox", 2f);
            PointsCalculator.gameOver = true;
        }
        Debug.Log(enemy_hp);
    }

    private int approximate(int hp)
    {
        // Integer division rounds down to tens of percent: with maxHP 500 and HP 237, 23700/500
        // gives 47, then 4, then 40.
        return hp * 100 / maxHP / 10 * 10;
    }

    public void moveScoreTextbox()
    {
        scoreTextbox.SendMessage("moveWinBox");
        Destroy(transform.parent.gameObject);
    }
}
