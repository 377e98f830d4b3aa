using UnityEngine;

/// <summary>
/// Spins its object round z forever. iTween.Pause and Resume on the object stop and restart it.
/// </summary>
public class LoopRotate : MonoBehaviour {
	void Start () {
		iTween.RotateBy(gameObject, iTween.Hash("z", -1f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
	}
}
