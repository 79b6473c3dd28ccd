/*
 * Draws an empty 500-by-200 scroll area at (10, 300) with 500-by-500 content, keeping the scroll
 * offset across frames.
 */
using UnityEngine;

public class scrollview : MonoBehaviour
{
	public GameObject Test;

	public GUITexture t;

	public Vector2 scrollPosition = Vector2.zero;

	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnGUI()
	{
		// Content is 300 pixels taller than the view, so only vertical scrolling has any range.
		this.scrollPosition = GUI.BeginScrollView(new Rect(10f, 300f, 500f, 200f), this.scrollPosition, new Rect(0f, 0f, 500f, 500f));
		GUI.EndScrollView();
	}
}
