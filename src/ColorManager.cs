/*
 * Keeps a material's color on a random entry of DummyColorList, and on each ChangeBackgroundColor
 * call fades it to a different random entry over many frames. The previous, current and target
 * colors are static, so every instance shares them and they outlive scene reloads. ColorList is
 * not read here.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ColorManager : MonoBehaviour
{
	
	//***********************************************
	//show background colors in vision cast area

	public Material Background_Material;
	
	public static ColorManager Instance;
	
	private static Color CurrentColor;
	
	private static Color PreviousColor;
	private static Color NextColor;
	
	private float increaseTime = 0.0f;
	
	public List<Color> ColorList = new List<Color>();
	public List<Color> DummyColorList = new List<Color>();
	
	
	void Awake ()
	{
		Instance = this;
		PreviousColor = NextColor;
		// Both statics start as the default color on the first Awake, so the loop picks at least
		// once. DummyColorList needs at least two different colors, or no pick can differ from the
		// last target.
		while (PreviousColor == NextColor) {
			int randColor = Random.Range (0, DummyColorList.Count);
			NextColor = DummyColorList[randColor];
		}
		CurrentColor = NextColor;
		Background_Material.color = CurrentColor;
	}
	
	void OnDisable()
	{
		StopAllCoroutines();
	}


	public void ChangeBackgroundColor()
	{
		//color will be always new color - with two color values
		PreviousColor = NextColor;
		while(PreviousColor == NextColor) {
			int randColor = Random.Range(0, DummyColorList.Count);
			NextColor = DummyColorList[randColor];
		}
		increaseTime = 0.0f;
		StartCoroutine (UpdateInLoop ());
	}
	
	IEnumerator UpdateInLoop()
	{
		while (true) 
		{
			if(increaseTime > 1.0f)
				break;
			// A step of 0.005 per frame passes 1.0 after 201 frames, which is about 3.4 s at 60
			// fps.
			increaseTime = increaseTime + 0.005f;
			Background_Material.color = Color.Lerp (PreviousColor, NextColor, increaseTime);
			yield return null;
		}
	}
}
