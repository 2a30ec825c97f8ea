using UnityEngine;

/// <summary>
/// A point given by spherical coordinates around the origin: azimuth and zenith in degrees, and
/// the length from the origin.
/// </summary>
[System.Serializable]
public struct SphericalVector
{
	public float Azimuth;
	public float Zenith;
	public float Length;
	
	public SphericalVector(float azimuth, float zenith, float length)
	{
		Azimuth = azimuth;
		Zenith = zenith;
		Length = length;
	}
	
	public Vector3 Position
	{
		get
		{
			float az = Azimuth * Mathf.Deg2Rad, zen = Zenith * Mathf.Deg2Rad;
			return new Vector3(Mathf.Cos(zen) * Mathf.Sin(az), Mathf.Sin(zen), Mathf.Cos(zen) * Mathf.Cos(az)) * Length;
		}
	}
}
