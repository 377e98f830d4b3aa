using UnityEngine;

/// <summary>
/// A wobble: turns its object a little back and forth forever. It leaves the scale alone, since
/// s2_col shrinks the dusts that carry it.
/// </summary>
public class ButtonEffect : MonoBehaviour {
	void Start () {
		iTween.RotateBy(gameObject, iTween.Hash("z", 0.02f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	}
}
