/*
 * Moves the main camera to a shot position for the next kick, then turns the camera toward the
 * goalkeeper marker and turns the goalkeeper objects by the same angle. Position reads a set of
 * public mode flags. Each flag that is true picks a random or fixed camera x and z, and most also
 * record the integer z in GameManager.instance.saveDistance. The flags are tested one after
 * another, not as alternatives, so with several set the last placement stays and each one adds its
 * own entry. Start must run first so that cameraScript is found.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour {
	
	public camera cameraScript;
	/// <summary>
	/// Working copy of the camera position. It keeps the last placement written here, and the
	/// turning step at the end reads it rather than the camera's live position.
	/// </summary>
	public Vector3 cameraPos ;
	public bool semiproRandom;
	public bool professionalRandom;
	public bool worldclsRandom;
	public bool legdryRandom;
	public bool manualballPos;
	public bool autoSemipro ;
	public bool autoPro;
	public bool autoWorld;
	public bool autoLegdry;
	/// <summary>
	/// On by default, so Position uses the band closest to zero z unless the scene clears this
	/// flag.
	/// </summary>
	public bool amateurRandom = true;
	public Transform GoalKeeper;
	public Transform GoalkeeperParent;
	public GameObject goalKeeperPos;
	public int Area;
	/// <summary>
	/// Running sum of the z values from the random and auto placements. z is negative, so the sum
	/// only grows more negative; manual and penalty placements never add to it.
	/// </summary>
	public float Distance;
	public bool penalty;
	/// <summary>
	/// z of the latest placement. Every z here comes from the integer overload of Random.Range, so
	/// the cast loses nothing.
	/// </summary>
	public int  currentDistance;
	// Use this for initialization
	void Start () {
		// Looks the component up by its name as a string. If the tagged object lacks it, the as
		// cast leaves cameraScript null.
		cameraScript = GameObject.FindGameObjectWithTag ("MainCamera").GetComponent("camera") as camera;
	}
	/// <summary>
	/// region and subregion are read only when manualballPos is set. subregion 1 to 8 picks an x
	/// strip and region 0 to 4 picks a depth band, while subregion 9 uses region 1 to 8 for fixed
	/// side spots with z closer to zero. Other values place nothing in that branch.
	/// </summary>
	public void Position(int region, int subregion)
	{
		
		//camera smitting to the centre of the net
		if(amateurRandom)
		{
			cameraPos = cameraScript.transform.position;
			// The integer overload of Random.Range excludes its max, so x here is a whole number
			// from -10 to 9.
			cameraPos.x = Random.Range(-10,10);
			cameraPos.z = Random.Range(-30,-35);
			cameraScript.transform.position = cameraPos;
			Distance += cameraPos.z;
			currentDistance = (int)cameraPos.z;
			GameManager.instance.saveDistance.Add(currentDistance);
		}
		if(semiproRandom)
		{
			cameraPos = cameraScript.transform.position;
			cameraPos.x = Random.Range(-12,12);
			cameraPos.z = Random.Range(-35,-38);
			cameraScript.transform.position = cameraPos;
			Distance += cameraPos.z;
			currentDistance = (int)cameraPos.z;
			GameManager.instance.saveDistance.Add(currentDistance);
		}
		
		if(professionalRandom)
		{
			cameraPos = cameraScript.transform.position;
			cameraPos.x = Random.Range(-14,14);
			cameraPos.z = Random.Range(-38,-40);
			cameraScript.transform.position = cameraPos;
			Distance += cameraPos.z;
			currentDistance = (int)cameraPos.z;
			GameManager.instance.saveDistance.Add(currentDistance);
		}
		
		if(worldclsRandom)
		{
			cameraPos = cameraScript.transform.position;
			cameraPos.x = Random.Range(-16,16);
			cameraPos.z = Random.Range(-40,-42);
			cameraScript.transform.position = cameraPos;
			Distance += cameraPos.z;
			currentDistance = (int)cameraPos.z;
			GameManager.instance.saveDistance.Add(currentDistance);
		}
		
		if(legdryRandom)
		{
			cameraPos = cameraScript.transform.position;
			cameraPos.x = Random.Range(-18,18);
			cameraPos.z = Random.Range(-43,-45);
			cameraScript.transform.position = cameraPos;
			Distance += cameraPos.z;
			currentDistance = (int)cameraPos.z;
			GameManager.instance.saveDistance.Add(currentDistance);
		}
		
		// Same x range as semiproRandom, but the z span is wider and reaches the amateur depth.
		if(autoSemipro)
		{
			cameraPos = cameraScript.transform.position;
			cameraPos.x = Random.Range(-12,12);
			cameraPos.z = Random.Range(-30,-38);
			cameraScript.transform.position = cameraPos;
			Distance += cameraPos.z;
			currentDistance = (int)cameraPos.z;
			GameManager.instance.saveDistance.Add(currentDistance);
		}
		
		if(autoPro)
		{
			cameraPos = cameraScript.transform.position;
			cameraPos.x = Random.Range(-14,14);
			cameraPos.z = Random.Range(-38,-40);
			cameraScript.transform.position = cameraPos;
			Distance += cameraPos.z;
			currentDistance = (int)cameraPos.z;
			GameManager.instance.saveDistance.Add(currentDistance);
		}
		
		if(autoWorld)
		{
			cameraPos = cameraScript.transform.position;
			cameraPos.x = Random.Range(-16,16);
			cameraPos.z = Random.Range(-40,-42);
			cameraScript.transform.position = cameraPos;
			Distance += cameraPos.z;
			currentDistance = (int)cameraPos.z;
			GameManager.instance.saveDistance.Add(currentDistance);
		}
		
		if(autoLegdry)
		{
			cameraPos = cameraScript.transform.position;
			cameraPos.x = Random.Range(-18,18);
			cameraPos.z = Random.Range(-43,-45);
			cameraScript.transform.position = cameraPos;
			Distance += cameraPos.z;
			currentDistance = (int)cameraPos.z;
			GameManager.instance.saveDistance.Add(currentDistance);
		}
		// Fixed spot at x 0.25 and z -26, with y kept. Nothing is added to Distance or
		// saveDistance.
		if(penalty)
		{
			cameraPos = cameraScript.transform.position;
			cameraPos.x = 0.25f;
			cameraPos.z = -26f;
			cameraScript.transform.position = cameraPos;
			
		}
		if(manualballPos)
		{
		
			if(subregion <= 8)
			{
				if(region == 0)
				{
					cameraPos = cameraScript.transform.position;
					// Eight strips of 8 units split x from -32 to 32. For example, subregion 3
					// gives -32+16 = -16 up to -32+24 = -8. The float overload is used here, so x
					// can be fractional.
					cameraPos.x = Random.Range(-32f + 8f*(subregion-1),-32f + 8f*(subregion));
					// Region picks the depth. The bands step from about 31 to 45 units back as
					// region rises from 0 to 4.
					cameraPos.z = Random.Range(-31,-36);
					cameraScript.transform.position = cameraPos;
					currentDistance = (int)cameraPos.z;
					GameManager.instance.saveDistance.Add(currentDistance);
				}
				else if(region == 1)
				{
					cameraPos = cameraScript.transform.position;
					cameraPos.x = Random.Range(-32f + 8f*(subregion-1),-32f + 8f*(subregion));
					cameraPos.z = Random.Range(-36,-38);
					cameraScript.transform.position = cameraPos;
					currentDistance = (int)cameraPos.z;
					GameManager.instance.saveDistance.Add(currentDistance);
				}
				else if(region == 2)
				{
					cameraPos = cameraScript.transform.position;
					cameraPos.x = Random.Range(-32f + 8f*(subregion-1),-32f + 8f*(subregion));
					cameraPos.z = Random.Range(-38,-40);
					cameraScript.transform.position = cameraPos;
					currentDistance = (int)cameraPos.z;
					GameManager.instance.saveDistance.Add(currentDistance);
				}
				
				else if(region == 3)
				{
					cameraPos = cameraScript.transform.position;
					cameraPos.x = Random.Range(-32f + 8f*(subregion-1),-32f + 8f*(subregion));
					cameraPos.z = Random.Range(-40,-42);
					cameraScript.transform.position = cameraPos;
					currentDistance = (int)cameraPos.z;
					GameManager.instance.saveDistance.Add(currentDistance);
				}
				
				else if(region == 4)
				{
					cameraPos = cameraScript.transform.position;
					cameraPos.x = Random.Range(-32f + 8f*(subregion-1),-32f + 8f*(subregion));
					cameraPos.z = Random.Range(-42,-45);
					cameraScript.transform.position = cameraPos;
					currentDistance = (int)cameraPos.z;
					GameManager.instance.saveDistance.Add(currentDistance);
				}
			}
			else if(subregion == 9)
			{
				
				// Regions 1 to 4 sit at negative x and regions 5 to 8 mirror them at positive x.
				// These are separate ifs, but region has a single value, so at most one of them
				// runs.
				if(region ==1)
				{
					cameraPos = cameraScript.transform.position;
					cameraPos.x = Random.Range(-25,-27);
					cameraPos.z = Random.Range(-16,-18);
					cameraScript.transform.position = cameraPos;
					currentDistance = (int)cameraPos.z;
					GameManager.instance.saveDistance.Add(currentDistance);
				}
				
				if(region == 2)
				{
					cameraPos = cameraScript.transform.position;
					cameraPos.x = Random.Range(-25,-27);
					cameraPos.z = Random.Range(-18,-21);
					cameraScript.transform.position = cameraPos;
					currentDistance = (int)cameraPos.z;
					GameManager.instance.saveDistance.Add(currentDistance);
				}
				
				if(region == 3)
				{
					cameraPos = cameraScript.transform.position;
					cameraPos.x = Random.Range(-27,-30);
					cameraPos.z = Random.Range(-18,-21);
					cameraScript.transform.position = cameraPos;
					currentDistance = (int)cameraPos.z;
					GameManager.instance.saveDistance.Add(currentDistance);
				}
				
				if(region == 4)
				{
					cameraPos = cameraScript.transform.position;
					cameraPos.x = Random.Range(-27,-30);
					cameraPos.z = Random.Range(-16,-18);
					cameraScript.transform.position = cameraPos;
					
					currentDistance = (int)cameraPos.z;
					GameManager.instance.saveDistance.Add(currentDistance);
				}
				
				if(region == 5)
				{
					cameraPos = cameraScript.transform.position;
					cameraPos.x = Random.Range(25,27);
					cameraPos.z = Random.Range(-16,-18);
					cameraScript.transform.position = cameraPos;
						
					currentDistance = (int)cameraPos.z;
					GameManager.instance.saveDistance.Add(currentDistance);
				}
				
				
				if(region == 6)
				{
					cameraPos = cameraScript.transform.position;
					cameraPos.x = Random.Range(25,27);
					cameraPos.z = Random.Range(-18,-21);
					cameraScript.transform.position = cameraPos;
					currentDistance = (int)cameraPos.z;
					GameManager.instance.saveDistance.Add(currentDistance);
				}
				
				if(region == 7)
				{
					cameraPos = cameraScript.transform.position;
					cameraPos.x = Random.Range(27,30);
					cameraPos.z = Random.Range(-18,-21);
					cameraScript.transform.position = cameraPos;
					currentDistance = (int)cameraPos.z;
					GameManager.instance.saveDistance.Add(currentDistance);
				}
				
				if(region == 8)
				{
					cameraPos = cameraScript.transform.position;
					cameraPos.x = Random.Range(27,30);
					cameraPos.z = Random.Range(-16,-18);
					cameraScript.transform.position = cameraPos;
					
					currentDistance = (int)cameraPos.z;
					GameManager.instance.saveDistance.Add(currentDistance);
				}
			}
		}
		
		if(cameraScript)
		{
			

			// Vector3.Angle is unsigned (0 to 180 degrees) and is measured from world forward, so
			// the turn lands on the marker only if the camera starts facing +z.
			float angle = Vector3.Angle(Vector3.forward , goalKeeperPos.transform.position - cameraPos);
		
			// With forward = (0,0,1), the cross product's y equals minus the offset's x. A marker
			// 10 units to the camera's right gives y = -10, so the else branch turns by +angle
			// toward +x. A marker straight ahead gives y = 0 and no turn at all.
			Vector3 cross = Vector3.Cross(goalKeeperPos.transform.position - cameraPos, Vector3.forward);
			if(cross.y > 0)
			{
					if(cameraScript != null)
					{
					//camera rotation about y axis
					cameraScript.transform.Rotate(-Vector3.up * angle,Space.World);
					// Each object turns about its own pivot by the same world-y angle as the
					// camera.
					GoalKeeper.Rotate(-Vector3.up * angle,Space.World);
					goalKeeperPos.transform.Rotate(-Vector3.up * angle,Space.World);
					}
			}
			else if(cross.y < 0)
			{
				if(cameraScript != null)
				{
						cameraScript.transform.Rotate( Vector3.up *  angle,Space.World);						
						goalKeeperPos.transform.Rotate(Vector3.up * angle,Space.World);
					GoalKeeper.Rotate(Vector3.up * angle,Space.World);
				}
			}
			
		}
	}	
}
