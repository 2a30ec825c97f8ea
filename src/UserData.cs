/*
 * Wraps one serializable DemoData, created in the constructor so iUser starts non-null.
 */
using UnityEngine;

[System.Serializable]
public class UserData {

	public DemoData iUser;

	public UserData()
	{
		iUser = new DemoData();
	}
}
