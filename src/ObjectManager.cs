using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Keeps a chain of instantiated objects ahead of the player, cycling through m_Object_Set in order.
/// </summary>
public class ObjectManager : MonoBehaviour
{
	public static ObjectManager Instance;

	public List<MyObject> m_Object_Set;

	private List<MyObject> m_Object_Queue = new List<MyObject> ();

	private int Index;
	//MyIndex of the next object, in creation order
	private int NextMyIndex;
	public int Max_Count = 5;

	void Awake()
	{
		Instance = this;
	}

	void Start()
	{
		CreateNextObject();
	}

	/// <summary>
	/// The player passed the object myIndex: one gem for the run, the objects before it go and the
	/// chain is filled up again.
	/// </summary>
	public void RemovePlayerPassedIndex(int groupIndex, int myIndex)
	{
		PointsManager.Instance.IncrementPoints();
		while(m_Object_Queue.Count > 0 && m_Object_Queue[0].MyIndex < myIndex)
		{
			Destroy(m_Object_Queue[0].gameObject);
			m_Object_Queue.RemoveAt(0);
		}
		CreateNextObject();
	}

	/// <summary>
	/// Rebuilds the chain from x = 0.
	/// </summary>
	public void Reset_SO()
	{
		for(int i = 0; i < m_Object_Queue.Count; ++i)
		{
			Destroy(m_Object_Queue[i].gameObject);
		}
		m_Object_Queue.Clear ();
		CreateNextObject ();
	}

	// Each object starts at the previous object's end x. The first starts at 0.
	void CreateNextObject()
	{
		while(m_Object_Queue.Count < Max_Count)
		{
			if(Index >= m_Object_Set.Count)
			{
				Index = 0;
			}
			Vector3 pos = new Vector3(0.0f, 0.0f, 0.0f);
			if(m_Object_Queue.Count >= 1)
			{
				pos.x = m_Object_Queue[m_Object_Queue.Count-1].getObjectLength();
			}
			MyObject obj = Instantiate (m_Object_Set[Index++], pos, Quaternion.identity);
			obj.MyIndex = NextMyIndex++;
			obj.gameObject.SetActive(true);
			m_Object_Queue.Add (obj);
		}
	}
}
