using UnityEngine;

public class MyObject : MonoBehaviour
{
	public float length = 50.0f;
	
	//-1 => if this object is not part of the group
	//0 => part of group
	//1, 2 => some index number for different groups
	[HideInInspector]
	public int MyIndex = -1;
	[HideInInspector]
	public int GroupIndex = -1;
	[HideInInspector]
	public int IsPlayed;
	
	//send a msg to ObjectManager once and disable that groupIndex if required then
	private bool TriggerSent = false;
	
	
	/// <summary>
	/// A trigger 1 wide and 20 tall, centred 10 up at local x = length, so it sits at the object's
	/// end.
	/// </summary>
	void Start()
	{
		BoxCollider2D trigger = gameObject.AddComponent<BoxCollider2D> ();
		trigger.isTrigger = true;
		trigger.size = new Vector2 (1.0f, 20.0f);
		trigger.offset = new Vector2 (length, 10.0f);
	}
	
	public void OnTriggerEnter2D (Collider2D collider) {
		// Only the first player contact is reported.
		if(TriggerSent == true)
			return;
		if(collider.tag == "Player") {
			//send this obj index, if obj is in group, then send to ObjManager
			ObjectManager.Instance.RemovePlayerPassedIndex(GroupIndex, MyIndex);
			//update the length, so player will not pass to ObstacleManager and wait for the object to finish
			PlayerFollower.Instance.UpdatePlayerFollowLastBound( transform.position.x + length ); 
			TriggerSent = true;
			
		}
	}
	
	public float getObjectLength()
	{
		return this.transform.position.x + length;
	}
}
