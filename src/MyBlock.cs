using UnityEngine;

public class MyBlock : MonoBehaviour
{
	public float length = 0;

	//use this variable for Object Disable option
	//false - it's ready to Use
	//true  - it's active in game
	public bool isActive = false;
	
	/// <summary>
	/// World x of the block's end, e.g. position 100 plus length 40 gives 140.
	/// </summary>
	public float getBlockLength()
	{
		return this.transform.position.x + length;
	}


}
