using UnityEngine;

public class GarbageCollector : MonoBehaviour {

	void OnTriggerEnter(Collider other) {
		Transform otherTransform = other.transform;
		int layer = other.gameObject.layer;

		// Passed obstacles on these layers are turned off and handed to Level for reuse.
		if (layer == 14 || layer == 18 || layer == 20 || layer == 21 || layer == 22 || layer == 23 || layer == 24 || layer == 25 || layer == 27) {

			//corrige do mendigo do water park (colocar ele de pé)
			if (layer == 25) {
				other.GetComponent<Rigidbody>().velocity = Vector3.zero;
				otherTransform.localRotation = Quaternion.Euler(0f, 270f, 0f);
			}
			//corrige do metrô da 3ª fase (colocar ele de pé)
			if (layer == 24) {
				other.GetComponent<Rigidbody>().velocity = Vector3.zero;
				otherTransform.localRotation = Quaternion.Euler(0f, 0f, 0f);
			}
			//corrige o gelo da ponte do monster trucks
			if (layer == 27) {
				other.transform.parent.gameObject.SetActive(false);
				Level.manager.AddToGarbage(otherTransform.parent);
			} else {
				other.gameObject.SetActive(false);
				Level.manager.AddToGarbage(otherTransform);
			}
		}
	}
}
