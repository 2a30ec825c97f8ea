/*
 * When Active, which defaults to true, Start calls Setting, whose base body is empty.
 */
using UnityEngine;

[System.Serializable]
public class ChaStartItem : MonoBehaviour
{
	public bool Active;
	public int[] StarterItem;
	
	public ChaStartItem()
	{
		Active = true;
	}

	public virtual void  Start (){
		if(Active)
			Setting();
	}
	
	public virtual void  Setting (){}
}
