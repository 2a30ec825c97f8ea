using UnityEngine;

public class setcurve : MonoBehaviour {
	
	public GameObject start;
	public GameObject middle;
	public GameObject end;
	public Color color;
	public float width;
	public int numberOfPoints;
	
	
	/// <summary>
	/// Defaults are set here so new components start with white, width 0.2 and five points.
	/// </summary>
	public setcurve()
	{
		color = Color.white;
		width = 0.2f;
		numberOfPoints = 5;
		}
	
	// Use this for initialization
	void Start () 
	{
		LineRenderer renderer = (LineRenderer)GetComponent (typeof(LineRenderer));
	
		//auto create component if not exists
	    if (null == renderer) 
			gameObject.AddComponent (typeof(LineRenderer));
		
		renderer = (LineRenderer)GetComponent (typeof(LineRenderer));
		renderer.useWorldSpace = true;
		renderer.material = new Material (Shader.Find ("Particles/Additive"));
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		//retrieve renderer
		LineRenderer renderer = (LineRenderer)GetComponent (typeof(LineRenderer));
		
		//check if variables are present, if not just go back
		if (null == renderer || null == start || null == middle || null == end)
			return;
		
		//update size and color of the line
		renderer.SetColors (color, color);
		renderer.SetWidth (width, width);
		
		// update curve points
		if (numberOfPoints > 0)
			renderer.SetVertexCount (numberOfPoints);
		
		// positions used for calculating the curve
		var p1 = start.transform.position;
		var p2 = middle.transform.position;
		var p3 = end.transform.position;
		var interpolate  = 0.0f;
		var position = Vector3.zero;
		
		for (var i = 0; i < numberOfPoints; i++) 
		{
			// Steps t from 0 to 1; with 5 points t is 0, 0.25, 0.5, 0.75, 1. One point gives 0/0,
			// which is NaN.
			interpolate = i / (numberOfPoints - 1.0f);
			// Quadratic Bezier: the line starts at start and ends at end and is only pulled toward
			// middle, not run through it.
			position = ((1.0f-interpolate)*(1.0f-interpolate)*p1) + (2.0f*(1.0f-interpolate)*interpolate*p2) + (interpolate*interpolate*p3);
			renderer.SetPosition (i, position);
		}
	
	}
}
