/*
 * Tints a full-screen texture from startColor to endColor over duration seconds after Start,
 * drawing it above other GUI.
 */
using UnityEngine;

public class Fade1 : MonoBehaviour {
	public Texture fadeTexture;
	public Color startColor = Color.clear;
	public Color endColor = Color.black;
	public float duration = 3.0f;
	private float t;
	internal Color currentColor;
	void Start () {
		t = Time.time;
		currentColor = startColor;
	}
	
	void OnGUI(){
		GUI.depth=-10;
		GUI.color = currentColor;
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),fadeTexture);
	}

	void FixedUpdate(){
		// Lerp clamps the fraction: with duration 3, at 1.5 seconds the color is halfway, and
		// after 3 seconds it stays endColor.
		currentColor = Color.Lerp(startColor, endColor, (Time.time - t)/duration);
	}
}
