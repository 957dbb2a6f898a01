// Stand-in for the UI animation package: a move lands at once and logs where it went.
using UnityEngine;

public class GEAnim : MonoBehaviour {
	public class Move { public Vector3 BeginPos; }
	public Move m_MoveIn = new Move();
	Vector3 placed;
	void Awake() { placed = transform.localPosition; }
	public void MoveIn() { MoveTo(placed); }
	public void MoveOut() { MoveTo(m_MoveIn.BeginPos); }
	void MoveTo(Vector3 position) { Debug.Log(name + " " + transform.localPosition + " -> " + position); transform.localPosition = position; }
}
