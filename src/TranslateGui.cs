/*
 * Slides this object along local x, local y or both, from its current position toward OpenLocation
 * or CloseLocation by a fixed step each frame. Direction, 1 or -1, sets which way opening moves.
 * OpenDoor and CloseDoor set the flags and Active, and Update moves the object until it passes the
 * target, clamps it there and clears Active. In button mode the door opens by itself once,
 * doorInterval seconds after Start.
 */
using UnityEngine;

[System.Serializable]
public class TranslateGui : MonoBehaviour
{
	public float OpenLocation=0.01f;
	public float CloseLocation=0.01f;
	public float DoorOpenSpeed=0.03f;
	public float DoorCloseSpeed=0.05f;
	public int Direction=1;
	/// <summary>
	/// Both flags start true, but Active starts false, so nothing moves until a call. DoorOpen
	/// being true is what lets the timed open in Update fire.
	/// </summary>
	bool DoorOpen=true;
	bool DoorClose=true;
	public bool Active=false;

	public float doorInterval=5f;
	float startTime;
	
	public AudioClip dooropensound;	
	public AudioClip doorclosesound;
	bool bOnetime=true;
	public bool mutesound=false;
	
	public bool EnableButtonMode=false;
	
	
public bool xdirection=true;
public bool ydirection=false;


public virtual void Start ()
{
	
	ResetTime();

}

public virtual void ResetTime ()
{

	// Stores an absolute deadline on the Time.time clock.
	startTime=doorInterval+ Time.time;

}

public virtual bool IsTimeUp ()
{

	return startTime- Time.time<0 ;

}

public virtual void CloseDoor ()
{

	Active=true;
	DoorClose=true;
	DoorOpen=false;
	if(!mutesound)
	AudioSource.PlayClipAtPoint(doorclosesound, transform.position);
}

public virtual void OpenDoor ()
{

	Active=true;
	DoorClose=false;
	DoorOpen=true;
	if(!mutesound)
	AudioSource.PlayClipAtPoint(dooropensound, transform.position);
}

public virtual void Update ()
{

	// bOnetime is cleared even when EnableButtonMode is off, so this timed open is considered only
	// once either way.
	if(IsTimeUp()&&DoorOpen && bOnetime){
		bOnetime=false;
		if (EnableButtonMode)
		OpenDoor ();
	}
	Vector3 tPos= new Vector3(0,0,0);
if (xdirection && Active){
 if(DoorOpen){
tPos =gameObject.transform.localPosition;
	// The step is per frame and not scaled by deltaTime. With DoorOpenSpeed 0.03 and Direction 1,
	// moving from 0 to 0.3 takes 10 frames, with the last step clamped to OpenLocation.
	tPos.x+=DoorOpenSpeed*Direction;
	// Only Direction values 1 and -1 reach a clamp that clears Active.
	if(Direction==1 && (tPos.x>OpenLocation)){
	tPos.x=OpenLocation;
	Active=false;
	}else if (Direction==-1 && ( tPos.x<OpenLocation)){
	tPos.x=OpenLocation;
	Active=false;
		
	}
		gameObject.transform.localPosition=tPos;
	}
// OpenDoor and CloseDoor set DoorOpen and DoorClose opposite to each other, so after either call
// only one of these two blocks moves the object.
if (DoorClose){
		tPos =gameObject.transform.localPosition;
		tPos.x-=DoorCloseSpeed*Direction;
		
			if(Direction==1 && (tPos.x<CloseLocation)){
			tPos.x=CloseLocation;
			Active=false;
			}else if (Direction==-1 && ( tPos.x>CloseLocation)){
			tPos.x=CloseLocation;
			Active=false;
			
			}
		gameObject.transform.localPosition=tPos;
	}




}

// Same motion on y. If both axes are enabled, a frame where x reaches its target clears Active
// before this block runs.
if (ydirection && Active){
 if(DoorOpen){
tPos =gameObject.transform.localPosition;
	tPos.y+=DoorOpenSpeed*Direction;
	if(Direction==1 && (tPos.y>OpenLocation)){
	tPos.y=OpenLocation;
	Active=false;
	}else if (Direction==-1 && ( tPos.y<OpenLocation)){
	tPos.y=OpenLocation;
	Active=false;
		
	}
		gameObject.transform.localPosition=tPos;
	}
if (DoorClose){
		tPos =gameObject.transform.localPosition;
		tPos.y-=DoorCloseSpeed*Direction;
		
			if(Direction==1 && (tPos.y<CloseLocation)){
			tPos.y=CloseLocation;
			Active=false;
			}else if (Direction==-1 && ( tPos.y>CloseLocation)){
			tPos.y=CloseLocation;
			Active=false;
			
			}
		gameObject.transform.localPosition=tPos;
	}




}

}
}
