/*
 * Randomizes an obstacle group. Start records two Pipe-tagged children. ApplyIt runs once from
 * Start and again on every trigger entry, replacing each recorded child with a random prefab from
 * Pipes. Each new prefab keeps the old local position and scale and gets a random animation. The
 * group then moves to a random height and its Scorer collider is turned back on.
 */
using UnityEngine;

public class ChangePipesScript : MonoBehaviour {

    public GameObject[] Pipes;

    private int pipeCount = 0;
    private GameObject[] Children = new GameObject[2];

    void Start()
    {
        // Only the first three children are examined.
        AddOne(0);
        AddOne(1);
        AddOne(2);

        ApplyIt();
    }

    /// <summary>
    /// Keeps the first two children tagged Pipe; a non-Pipe child is overwritten
    /// by the next call.
    /// </summary>
    void AddOne(int what)
    {
        if (pipeCount < 2)
        {
            Children[pipeCount] = transform.GetChild(what).gameObject;

            if (Children[pipeCount].tag == "Pipe")
                pipeCount++;
        }
    }

    void OnTriggerEnter2D()
    {
        ApplyIt();
    }

    void ApplyIt()
    {
        for (int i = 0; i < Children.Length; i++)
        {
            // Position and scale are read before Destroy so the replacement takes the same place.
            // They are set again after reparenting because Instantiate placed it in world space.
            Vector3 posTmp = Children[i].transform.localPosition;
            Vector3 scaleTmp = Children[i].transform.localScale;

            Destroy(Children[i]);

            Children[i] = Instantiate(Pipes[Random.Range(0, Pipes.Length)], posTmp, Quaternion.identity) as GameObject;
            Children[i].transform.parent = transform;
            Children[i].transform.localPosition = posTmp;
            Children[i].transform.localScale = scaleTmp;

            bool top = false;

            // A negative y scale marks a flipped top pipe, which uses the Top variants of each
            // trigger.
            if (scaleTmp.y < 0)
                top = true;

            Animator obstAnimator = Children[i].GetComponent<Animator>();
            // A value of 0 rotates (10%), 1 pulls (10%), and 2 to 9 play None (80%).
            int rand = Random.Range(0, 10);

            if (rand < 1)
            {
                if (!top)
                    obstAnimator.SetTrigger("Rotate");
                else
                    obstAnimator.SetTrigger("RotateTop");
            }
            else if (rand < 2)
            {
                if (!top)
                    obstAnimator.SetTrigger("Pull");
                else
                    obstAnimator.SetTrigger("PullTop");
            }
            else
            {
                obstAnimator.SetTrigger("None");
            }
        }

        Vector3 pos = transform.position;
        // The float overload includes both ends, so the group's y lands between -7 and -1.
        pos.y = Random.Range(-7.0f, -1.0f);
        transform.position = pos;
        transform.FindChild("Scorer").collider2D.enabled = true;
    }
}
