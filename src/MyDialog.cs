/*
 * Base dialog: UI_Manager calls ShowDialog when it opens one, and subclasses override it.
 */
using UnityEngine;
using UnityEngine.UI;

public class MyDialog : MonoBehaviour
{	
	public virtual void ShowDialog()
	{
		Debug.Log ("MyDialog - ShowDialog");
	}
}
