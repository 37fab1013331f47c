// Stand-in for the iTween plug-in's ScaleTo: scales the object to the target over the given time,
// driven by the frame loop.
using UnityEngine;

public class iTween : MonoBehaviour
{
	Vector3 from, to;
	float time, elapsed;

	public static void ScaleTo(GameObject target, Vector3 scale, float time)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.from = target.transform.localScale;
		tween.to = scale;
		tween.time = time;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		transform.localScale = Vector3.Lerp(from, to, elapsed / time);
		if (elapsed >= time) Destroy(this);
	}
}
