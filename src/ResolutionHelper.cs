/*
 * Scales coordinates laid out for a 1024 by 768 screen to the current screen size. For example,
 * getRelX(512) on a 1920-wide screen returns 512 * 1920 / 1024 = 960. The Vector2 overload scales
 * both axes in place through ref.
 */
using UnityEngine;

public class ResolutionHelper : MonoBehaviour
{
	
	public float _refResX = 1024f;
	public float _refResY = 768f;

    // Use this for initialization
    void Start()
    {
	
    }
	
	public float getRelX(float x)
	{
		return (x * Screen.width / _refResX);
	}
	
	public float getRelY(float y)
	{
		return (y * Screen.height / _refResY);
	}
	
	public void getRelVector(ref Vector3 pos)
	{
	}
	
	public void getRelVector(ref Vector2 pos)
	{
		pos.x *= Screen.width  / _refResX;
		pos.y *= Screen.height / _refResY;
	}

    // Update is called once per frame
    void Update()
    {

    }
}
