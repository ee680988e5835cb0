/*
 * Scrolls the material's main texture horizontally, its offset growing by ScrollSpeed units per
 * second.
 */
using UnityEngine;

public class Scroll_Mapping : MonoBehaviour {

	private float Offset ;
	public float ScrollSpeed = 0.5f;

	void Update () {
		Offset += Time.deltaTime * ScrollSpeed;
		GetComponent<Renderer>().material.mainTextureOffset = new Vector2 (Offset, 0.01f) ;
	}
}
