/*
 * Runs a short scripted intro. At scores 100, 150, 200, 300 and 400 it spawns the next prefab from
 * objects as its own child. 1.5 seconds after each spawn, it clears scoreDisplayer.inthealth and
 * stops the scroll.
 */
using UnityEngine;

public class Gamecontroller0 : MonoBehaviour
{

    public GameObject[] objects;
    public Camera UiCam;

    private float bestScore;
    public static bool contratulation;
    public float repeatTime = 3;

    public GoogleAnalyticsV3 googleAnalytics;

    int dem = 1;
    float timeenemy;
    void Start()
    {
        scoreDisplayer.inthealth = true;
        contratulation = false;

        // Each prefab is created and then destroyed once before play.
        foreach (GameObject g in objects)
        {
            GameObject go = Instantiate(g) as GameObject;
            Destroy(go);
        }

        staticSpeed.scrollingSpeed = new Vector3(0, -config.speedY, 0);
    }

    void Update()
    {
        // dem counts spawns from 1, so each threshold fires once; a score past several thresholds
        // spawns one per frame, so 160 gives objects[0] and then objects[1].
        if (scoreDisplayer.score >= 100 && dem == 1)
        {
            createNew();
        }
        else if (scoreDisplayer.score >= 150 && dem == 2)
        {
            createNew();
        }
        else if (scoreDisplayer.score >= 200 && dem == 3)
        {
            createNew();
        }
        else if (scoreDisplayer.score >= 300 && dem == 4)
        {
            createNew();
        }
        else if (scoreDisplayer.score >= 400 && dem == 5)
        {
            createNew();
        }
    }

    void hideUiCam()
    {
        // Depth -100 lets cameras with higher depth draw over this one; the controller's object is
        // then removed.
        UiCam.depth = -100;
        Destroy(gameObject);
    }

    
    void createNew()
    {
        GameObject g = Instantiate(objects[dem-1]) as GameObject;
        Debug.Log("create new enemy");
        g.transform.parent = this.transform;
        dem++;
        Invoke("Inthealth", 1.5f);
    }
    
    void Inthealth()
    {
        scoreDisplayer.inthealth = false;
        staticSpeed.scrollingSpeed = new Vector3(0, 0, 0);
    }
}
