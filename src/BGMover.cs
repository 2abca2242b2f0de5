/*
 * Each physics step, moves this object right at three quarters of the tagged Player's horizontal
 * speed, which gives a parallax effect.
 */
using UnityEngine;

public class BGMover : MonoBehaviour {
    private Rigidbody2D player;

	void Start () {
        GameObject thePlayer = GameObject.FindGameObjectWithTag("Player");

        if (thePlayer == null)
        {
            Debug.LogError("Player wasn't found!");
            return;
        }

        player = thePlayer.rigidbody2D;
	}
	
	void FixedUpdate () {
        // For example, a player velocity of 4 moves the background 3 units per second.
        float parralaxToUse = player.velocity.x * 0.75f;
        transform.position += Vector3.right * parralaxToUse * Time.deltaTime;
	}
}
