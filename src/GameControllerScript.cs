using UnityEngine;

/// <summary>
/// Passes the Space key to the ring every frame and counts good hits until the end trigger
/// reaches the ring.
/// </summary>
public class GameControllerScript : MonoBehaviour {

	public enum MorseSignals { Dot, Dash, Empty }

	public ActiveRingScript Ring;
	public Collider GameEndTrigger;
	public int Score;

	private bool _isGameOver = false;

	// Update is called once per frame
	void Update () {
		Ring.SetColliderEnabled(Input.GetKey(KeyCode.Space));
	}

	public void OnGoodHit()
	{
		if (!_isGameOver)
		{
			Score++;
		}
	}

	public void GameOver()
	{
		_isGameOver = true;
		Debug.Log("Game over, score " + Score);
	}
}
