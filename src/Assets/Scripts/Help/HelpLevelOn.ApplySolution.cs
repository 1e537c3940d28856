/*
 * Applies a stored level solution to the objects in allRocketsGO. Each object's name is matched
 * against the parallel arrays objType, objPosX, objPosZ, objAngle, objRailPos and objLightOn,
 * which share one index. On a match the stored angle is applied, either by message or by setting
 * the Y euler angle directly. Entries with objLightOn equal to 1 set lightPos. The first eight
 * characters of the level name select the rules: world1 and world3 share one loop, which adds
 * electric switch-offs in world3, and world2 uses its own per-type position checks.
 */
using UnityEngine;

public partial class HelpLevelOn : MonoBehaviour {
	
	void OnChangeRocketsPosition(){
		
		int obj = 0;
		int objTypeMax = objType.Length;

		// World1 and world3 levels apply an angle only when the object already sits at the entry's
		// X and Z. Prisms are the exception and are moved there instead.
		if(Application.loadedLevelName.Substring(0,8) == "__world1" || Application.loadedLevelName.Substring(0,8) == "__world3"){
			foreach(GameObject rocket in allRocketsGO) {
			     if (rocket){
						// The index is reset for every object, so each object is checked against
						// every entry. If two objects with the same name match different entries,
						// each entry still applies only to the object at its coordinates.
						obj = 0;
						while(obj < objTypeMax){
							if(rocket.name == objType[obj] && objType[obj] != "Prism"){
								// The object's own Y is copied into the target, so only X and Z
								// decide the match.
								if(rocket.transform.position == new Vector3(objPosX[obj], rocket.transform.position.y, objPosZ[obj])){
									
									//sending angle
									if(rocket.name == "RocketLaunched" || rocket.name == "Rocket" || rocket.name == "RocketAuto"){
										rocket.SendMessage("OnRocketSetHelpPosition",objAngle[obj]);
									}else
									if(rocket.name == "RotaterFull"){
										rocket.transform.localEulerAngles = new Vector3(rocket.transform.localEulerAngles.x, objAngle[obj], rocket.transform.localEulerAngles.z);
									}else
									if(rocket.name.Substring(0,4) == "Rail"){
										Vector2 positAngle = new Vector2(objRailPos[obj], objAngle[obj]);
										rocket.SendMessage("OnRailSetHelpPosition",positAngle);
									}
									//sending pos
									if(objLightOn[obj] == 1)
									{
										// The light marker takes the matched object's X and Z,
										// with the height taken from lightPosY.
										lightPos = new Vector3(rocket.transform.position.x, lightPosY, rocket.transform.position.z);
									}
								}
							}else
							if(rocket.name == "Prism" && objType[obj] == "Prism"){
								// Prisms are placed and turned unconditionally, without the
								// position test used above.
								rocket.transform.position = new Vector3(objPosX[obj], rocket.transform.position.y, objPosZ[obj]);
								rocket.transform.localEulerAngles = new Vector3(rocket.transform.localEulerAngles.x, objAngle[obj], rocket.transform.localEulerAngles.z);
							}
							
							obj +=1;
						}
						// This runs once per object after all entries are scanned, whether or not
						// any entry matched.
						if(Application.loadedLevelName.Substring(0,8) == "__world3")
						{
							if(rocket.tag == "light_pin"){
								// Light pins are switched off on every world3 level except level1.
								if(Application.loadedLevelName != "__world3-level1"){
									rocket.SendMessage("OnHelpElectricOff");
								}
							}else
							if(rocket.tag == "light_mill"){
								rocket.SendMessage("OnHelpElectricOff");
							}else
							if(rocket.name == "ElectricButton"){
								rocket.SendMessage("OnHelpElectricButtonOff");
							}
						}
			    }
			}
		}else
		if(Application.loadedLevelName.Substring(0,8) == "__world2"){
			foreach(GameObject rocket in allRocketsGO) {
			     if (rocket){
					// In world2 the position test applies only to rockets, to rails whose tenth
					// name character is "1", and to RotaterFull. Gears, other rails and prisms are
					// updated wherever they stand.
					string name = rocket.name;
					obj = 0;
					while(obj < objTypeMax){
						if(name == objType[obj]){
								//sending angle
								
								if(name == "RocketLaunched" || name == "Rocket" || name == "RocketAuto"){
									if(rocket.transform.position == new Vector3(objPosX[obj], rocket.transform.position.y, objPosZ[obj])){
										rocket.SendMessage("OnRocketSetHelpPosition",objAngle[obj]);
									}
								}else
								if(name.Substring(0,4) == "Rail"){
									// Substring(9,1) reads the tenth character of the name.
									if(name.Substring(9,1) == "1"){
										if(rocket.transform.position == new Vector3(objPosX[obj], rocket.transform.position.y, objPosZ[obj])){
											Vector2 positAngle1 = new Vector2(objRailPos[obj], objAngle[obj]);
											rocket.SendMessage("OnRailSetHelpPosition",positAngle1);
										}
									}else{
										Vector2 positAngle2 = new Vector2(objRailPos[obj], objAngle[obj]);
										rocket.SendMessage("OnRailSetHelpPosition",positAngle2);
									}
								}else
								if(name == "RocketGear1" || name == "RocketGear2" || name == "RocketGear3"){
									// Gears receive the angle through OnRocketGearSync rather than
									// having their transform changed here.
									rocket.SendMessage("OnRocketGearSync",objAngle[obj]);
								}else
								if(name == "RotaterFull"){
									if(rocket.transform.position == new Vector3(objPosX[obj], rocket.transform.position.y, objPosZ[obj])){
										rocket.transform.localEulerAngles = new Vector3(rocket.transform.localEulerAngles.x, objAngle[obj], rocket.transform.localEulerAngles.z);
									}
								}else
								if(name == "Prism"){
									rocket.transform.position = new Vector3(objPosX[obj], rocket.transform.position.y, objPosZ[obj]);
									rocket.transform.localEulerAngles = new Vector3(rocket.transform.localEulerAngles.x, objAngle[obj], rocket.transform.localEulerAngles.z);
								}
								//sending pos
								if(objLightOn[obj] == 1)
								{
									// Unlike the world1/world3 loop, any name match sets lightPos
									// here, including objects whose position test failed.
									lightPos = new Vector3(rocket.transform.position.x, lightPosY, rocket.transform.position.z);
								}
						}
						obj +=1;
					}
			    }
			}
		
		}
		
	}
}
