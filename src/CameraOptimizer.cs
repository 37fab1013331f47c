/*
 * Holds a shader assigned in the inspector; Awake does nothing with it.
 */
using UnityEngine;

public class CameraOptimizer : MonoBehaviour {

	public Shader cameraShader;

	void Awake() {
	}
}
