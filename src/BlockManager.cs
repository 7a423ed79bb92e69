using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Keeps a chain of instantiated blocks ahead of the player, cycling through m_Block_Set in order.
/// </summary>
public class BlockManager : MonoBehaviour
{
	public static BlockManager Instance;
	
	public List<MyBlock> m_Block_Set;
	
	private List<MyBlock> m_Block_Queue = new List<MyBlock> ();
	
	private int Index;
	public int Max_Count = 10;	
	//use this boolean to use the Destroyed Object method and Object disable mehod
	private bool isDestroyObject = true;
	
	void Awake()
	{
		Instance = this;
	}
		
	void Start()
	{
		CreateNextBlock();
		StartCoroutine (UpdateInLoop ());
	}
	
	IEnumerator UpdateInLoop()
	{
		while (true) 
		{
			// Every second it prunes at 9 or more blocks (Max_Count 10), then refills below 9.
			// CreateNextBlock fills up to Max_Count.
			if(m_Block_Queue.Count >= Max_Count-1)
			{
				DestroyPreviousBlock();
			}			
			if(m_Block_Queue.Count < Max_Count-1)
			{
				CreateNextBlock();
			}			
			yield return new WaitForSeconds(1.0f);
		}
	}
	
	/// <summary>
	/// Rebuilds the chain from x = 0. Index is not reset, so the prefab sequence continues where it
	/// stopped.
	/// </summary>
	public void Reset_SO()
	{
		for(int i = 0; i < m_Block_Queue.Count; ++i)
		{
			if(isDestroyObject)
			{
				Destroy(m_Block_Queue[i].gameObject);
			}else{
				m_Block_Queue[i].gameObject.SetActive(false);
			}
		}
		m_Block_Queue.Clear ();	
		CreateNextBlock ();
	}
	
	void DestroyPreviousBlock()
	{
		
		int count = 0;
		for(int i = 0; i < m_Block_Queue.Count; ++i)
		{
			float playerX = Player.Instance.transform.position.x;
			// getBlockLength is the block's end x. A block goes once it ends more than 25 units
			// behind the player.
			if(m_Block_Queue[i].getBlockLength() < playerX -25.0f)
			{
				//destory the Obstacle and Remove it from hte list
				MyBlock   mBlock = m_Block_Queue[i];
				// The element that shifts into slot i is not checked until the next pass.
				m_Block_Queue.RemoveAt(i);
				if(isDestroyObject)
				{
					Destroy(mBlock.gameObject);
				}else{
					mBlock.isActive = false;
				}
				 
			}else{
				//update count only in else part
				++count;
			}
			
			//send to destroy only not more than 5 prefabs at a time
			if(count >= 5)
				break;
		}
	}
	
	//creates obstacle and basic prefabs too
	void CreateNextBlock()
	{
		// Each block starts at the previous block's end x. The first starts at 0.
		for(int i = 0; i < Max_Count && m_Block_Queue.Count < Max_Count; ++i)
		{
			if(Index >= m_Block_Set.Count)
			{
				Index = 0;
			}
			//new castle will be created atposition x = last castle length
			//but at the begining new castle will be created at position x = 0
			Vector3 pos = new Vector3(0.0f, 0.0f, 0.0f);
			if(m_Block_Queue.Count >= 1)
			{
				//get last item and get its length 
				pos.x += m_Block_Queue[m_Block_Queue.Count-1].getBlockLength();
			}

			//save it in scene
			MyBlock block = Instantiate (m_Block_Set[Index++], pos, Quaternion.identity);
			block.gameObject.SetActive(true);
			//save it in List
			m_Block_Queue.Add (block);
			
		}
	}

}
