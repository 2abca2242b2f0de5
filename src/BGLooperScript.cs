/*
 * When a panel's box collider enters this trigger, the panel jumps ahead five widths so it can be
 * reused.
 */
using UnityEngine;

public class BGLooperScript : MonoBehaviour {

    private int numBGPanels = 5;

    void OnTriggerEnter2D(Collider2D col)
    {
        float widthOfBGObject = ((BoxCollider2D)col).size.x;
		Vector3 pos = col.transform.position;

			pos.x += widthOfBGObject * numBGPanels;
			col.transform.position = pos;
    }
}
