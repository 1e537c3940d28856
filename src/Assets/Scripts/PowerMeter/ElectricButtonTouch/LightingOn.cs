using UnityEngine;


/// <summary>
/// Drives a lightning effect for three kinds of object, chosen by tag: "light_pin", "light_tesla"
/// and "light_mill". Any other tag gets no setup and no per-step work.
/// </summary>
public class LightingOn : MonoBehaviour {
	public GameObject LightingBoom; //Молния из которой читается анимация
	public GameObject LightingBoomGO=null; // Временная молния для инстанцирования материала
	public GameObject Shadow; //Тень от молнии под ЭКП
	public GameObject ShadowGO1=null; //GameObject тени 1
	public GameObject ShadowGO2=null; //2
	public GameObject UnderLight; //Подсветка под столбом, взятая из другиз атрибутов силового
	public GameObject UnderLightGO;
	public GameObject explosionRadius;
	public GameObject lightIskri;
	GameObject lightIskriGO=null;
	public int uvAnimationTileX;//Сколько анимаций по горизонтали в текстуре?
	public int uvAnimationTileY;//по вертикали
	public bool lightingOn;
	public int index; //Текущий кадр 0..7
	public float indexDelta; //Дельта индекса для рандомизации
	float uIndex;
	float vIndex;
	public float lightingAudioVolume;
	public int lightPinNum; //Аттрибут
	public bool lightPinAuto;
	public float framesPerSecond; //Скорость анимации
	public float curFrame;
	public float shadowScaleCoef;
	Vector2 size;
	Vector2 offset;
	Vector3 posDelta;
	Vector3 shadowDelta;
	Vector3 shadowDeltaEnd;
	Vector3 underLightMinLS;
	Vector3 underLightMaxLS;
	bool underLightDirLS;
	bool startTimeDeltaSet;
	float startTimeDelta; //Начало молнии в абсолютных временных единицах.
	bool soundOn;
	Transform LightPinChild;
	bool electricLevelOff;
	public GameObject lightPinMesh;
	GameObject lightPinMeshGO;
	void Start () { 
		// Drops the object to y = 0 before anything is spawned, so every offset below is measured
		// from ground level.
		Vector3 posNew = new Vector3(transform.position.x, 0, transform.position.z);
		transform.position = posNew;
		index = 0;
		curFrame = 0;
		startTimeDelta = 0;
		lightingAudioVolume = 0.15f;
		lightPinNum = 0;
		electricLevelOff = false;
		if (PlayerPrefs.GetString("sound") == "On") {
			soundOn = true;
		} else {
			soundOn = false;
		}
		// If the scene holds an object named "ElectricButton", pins follow its state. Without one
		// they fire on their own timer.
		GameObject electrocButton = GameObject.Find ("ElectricButton");
		LightPinChild = transform.FindChild("light_pin");
		if (electrocButton) {
			lightPinAuto = false;
		} else {
			lightPinAuto = true;
		}
		uvAnimationTileX = 4;
		uvAnimationTileY = 2;
		framesPerSecond = 20;
		indexDelta = Random.value;
		startTimeDeltaSet = false;
		startTimeDelta =  Time.time;
		if (tag == "light_pin") { //Если это лайтПин-элемент
			if (electrocButton) {
				// Only an 11-character name is read. Its 11th character must be a digit, so pin
				// numbers run 0..9, and int.Parse throws on anything else. Other lengths keep
				// lightPinNum at 0.
				if (name.Length == 11) {
					lightPinNum = int.Parse(name.Substring(10, 1)); //Получаем из имени аттрибут разряда
					electrocButton.SendMessage("OnChangeMaxPinNumber", lightPinNum) ; //Оповещаем о максимуме разрядов для этого таймера
				} 
			}
			shadowScaleCoef = 1.5f; //На какой коэффициент увеличится тень?
			posDelta = new Vector3(0.005f,0.225f,0.037f); //Координаты Х, Y, Z для молнии
			shadowDelta = new Vector3(0,-0.005f,0); //Координаты для смещения тени под столбом
			shadowDeltaEnd = new Vector3(0,0.46f,0); //Координаты для тени на верху столба
			// Two shadows, one at the foot and one at the top of the pin. Both stay hidden while a
			// discharge is showing and are shown during the pause.
			ShadowGO1 = Instantiate (Shadow, transform.position, transform.rotation) as GameObject; //Инстанцируем тень
			ShadowGO1.transform.Rotate(90,0,0); //Поворачиваем тень (горизонт.)
			ShadowGO1.transform.localScale = ShadowGO1.transform.localScale*shadowScaleCoef; //Увеличиваем тень
			ShadowGO1.transform.parent = transform; //Привязка к текущему объекту
			ShadowGO1.transform.localPosition += shadowDelta; //Переносим тень
			ShadowGO2 = Instantiate (Shadow, transform.position, transform.rotation) as GameObject; //Вторая тень
			ShadowGO2.transform.Rotate(90,0,180);
			ShadowGO2.transform.localScale = ShadowGO2.transform.localScale*shadowScaleCoef;
			ShadowGO2.transform.parent = transform;
			ShadowGO2.transform.localPosition += shadowDeltaEnd;
			ShadowGO1.renderer.enabled = false;
			ShadowGO2.renderer.enabled = false;
			LightingBoomGO = Instantiate (LightingBoom, transform.position, transform.rotation) as GameObject; //Инстанцируем молнию
			LightingBoomGO.transform.Rotate(90,0,0);
			LightingBoomGO.transform.parent = transform;
			LightingBoomGO.transform.localPosition += posDelta;
			if (soundOn) { //Звук включен
				audio.volume = lightingAudioVolume;
			} else {
				audio.volume = 0;
			}
			lightingOn = true;
			// With 4 by 2 tiles, one frame is 0.25 by 0.5 of the texture.
			size = new Vector2 (1f/uvAnimationTileX, 1f/uvAnimationTileY); //Размер кадра текстуры, используемой в UV-анимации
			LightingBoomGO.renderer.material.SetTextureScale ("_MainTex", size); //Передаем размер текстуры в шейдер
			lightPinMeshGO = Instantiate(lightPinMesh, transform.position, transform.rotation) as GameObject;
			lightPinMeshGO.transform.localScale *= 0.8f;
			lightPinMeshGO.transform.eulerAngles += new Vector3(90,0,0); 
			lightPinMeshGO.transform.parent = transform;
			lightPinMeshGO.transform.localPosition += new Vector3(0,-0.017f,0.01f);
			// The first mesh stays a child of this object. Only the second one is kept in the
			// field.
			lightPinMeshGO = null;
			// Requires a child named "light_pin". Without it LightPinChild is null and this line
			// throws.
			lightPinMeshGO = Instantiate(lightPinMesh, LightPinChild.transform.position, LightPinChild.transform.rotation) as GameObject;
			lightPinMeshGO.transform.localScale *= 0.8f;
			lightPinMeshGO.transform.eulerAngles += new Vector3(90,0,0);
			lightPinMeshGO.transform.parent = transform;
			lightPinMeshGO.transform.localPosition += new Vector3(0,0.007f,0.01f);
			LightPinChild.renderer.enabled = false;
			transform.renderer.enabled = false;
		} else if (tag == "light_tesla") {
			posDelta = new Vector3(0,0.5f,0); //Координаты Х, Y, Z для молнии
			LightingBoomGO = Instantiate (LightingBoom, transform.position, transform.rotation) as GameObject; //Инстанцируем молнию
			// The tesla lightning is not parented, so its localPosition is its world position and
			// posDelta acts as a world offset.
			LightingBoomGO.transform.localPosition += posDelta;
			lightingOn = true;
			size = new Vector2 (1f/uvAnimationTileX, 1f/uvAnimationTileY); //Размер кадра текстуры, используемой в UV-анимации
			LightingBoomGO.renderer.material.SetTextureScale ("_MainTex", size); //Передаем размер текстуры в шейдер
			shadowScaleCoef = 1.7f;
			ShadowGO1 = Instantiate (Shadow, transform.position-new Vector3(0,0.8f,0), transform.rotation) as GameObject; //Инстанцируем тень
			ShadowGO1.transform.localScale = ShadowGO1.transform.localScale*shadowScaleCoef; //Увеличиваем тень
			float explosionRadiusScaleCoef = 1.8f;
			// The radius object is scaled on x and z only, and it is neither parented nor kept.
			// ShadowGO2 is then reused for the under light, which UnderLightScaleAnim pulses.
			ShadowGO2 = Instantiate (explosionRadius, transform.position-new Vector3(0,0.7f,0), new Quaternion(0,0,0,0)) as GameObject; //Радиус разряда
			ShadowGO2.transform.localScale = new Vector3(ShadowGO2.transform.localScale.x * explosionRadiusScaleCoef,
			                                             ShadowGO2.transform.localScale.y,
			                                             ShadowGO2.transform.localScale.z * explosionRadiusScaleCoef) ;
			shadowScaleCoef = 1.7f;
			ShadowGO2 = null;
			ShadowGO2 = Instantiate (UnderLight, transform.position + new Vector3(0,0.1f,0), transform.rotation) as GameObject; //Подсветка под телом
			ShadowGO2.transform.localScale = ShadowGO2.transform.localScale*shadowScaleCoef; //Увеличиваем тень
			ShadowGO2.renderer.material.color = Color.white; 
			underLightMinLS = ShadowGO2.transform.localScale;
			// The under light pulses between its start scale and twice that. The mill uses 1.5
			// times.
			underLightMaxLS = underLightMinLS*2;
			underLightDirLS = false;
		} else if (tag == "light_mill") {
			posDelta = new Vector3(0.05f,1,-2.9f);
			lightIskriGO = Instantiate (lightIskri, transform.position, transform.rotation) as GameObject; //Инстанцируем искры
			lightIskriGO.transform.parent = transform;
			lightIskriGO.transform.localPosition += new Vector3(0,-1f,-5.8f);
			ShadowGO2 = null;
			LightingBoomGO = Instantiate (LightingBoom, transform.position, transform.rotation) as GameObject; //Инстанцируем молнию
			LightingBoomGO.transform.parent = transform;
			LightingBoomGO.transform.localPosition += posDelta;
			if (soundOn) { //Звук включен
				audio.volume = lightingAudioVolume;
			} else {
				audio.volume = 0;
			}
			lightingOn = true;
			BoxCollider tempColider = LightingBoomGO.GetComponent<BoxCollider>();
			if (tempColider!=null) {
				// Shortens the lightning collider to 80% of its depth along z.
				tempColider.size = new Vector3(tempColider.size.x, tempColider.size.y, tempColider.size.z*0.8f);
			}
			size = new Vector2 (1f/uvAnimationTileX, 1f/uvAnimationTileY); //Размер кадра текстуры, используемой в UV-анимации
			LightingBoomGO.renderer.material.SetTextureScale ("_MainTex", size); //Передаем размер текстуры в шейдер
			shadowScaleCoef = 0.8f;
			ShadowGO1 = Instantiate (Shadow, transform.position-new Vector3(0,0.8f,0), transform.rotation) as GameObject; //Инстанцируем тень
			ShadowGO1.transform.localScale = ShadowGO1.transform.localScale*shadowScaleCoef; //Уменьшаем тень
			shadowScaleCoef = 0.8f;
			ShadowGO2 = null;
			ShadowGO2 = Instantiate (UnderLight, transform.position + new Vector3(0,0.05f,0), transform.rotation) as GameObject; //Подсветка под телом
			ShadowGO2.transform.localScale = ShadowGO2.transform.localScale*shadowScaleCoef; //Уменьшаем подсветку
			ShadowGO2.renderer.material.color = Color.white; 
			ShadowGO2.transform.parent = transform;
			underLightMinLS = ShadowGO2.transform.localScale;
			underLightMaxLS = underLightMinLS*1.5f;
			underLightDirLS = false;
		}
	}

	void FixedUpdate () {
		if (tag == "light_pin") { //Если это лайтПин-элемент
			if (lightPinAuto) { //И он в режиме автомата
				if (!electricLevelOff) {
					if (lightingOn == true) { //Сейчас молния ВКЛЮЧЕНА
						// Auto cycle: 2 s of discharge, then a pause that lasts until 2.5 s have
						// passed, so one full cycle takes 4.5 s.
						if (Time.time-startTimeDelta<2) { //Разряд идет 2 секунды
							AnimationStep();
							LightingBoomGO.renderer.material.SetTextureOffset("_MainTex", offset); //Заливаем UV-анимацию
							LightingBoomGO.renderer.material.SetTextureScale ("_MainTex", size); //В шейдер
						} else { //Когда анимация закончилась
							Destroy(LightingBoomGO.gameObject); //Удаляем анимацию молнии
							lightingOn = false; //Тут молнии уже не должно быть
							// A new phase offset of 0..1 s shifts the animation by up to 20 frames
							// at 20 fps, so pins started together drift out of step.
							indexDelta = Random.value; //Делаем рандомную дельту 
							startTimeDelta = Time.time; //Делаем ее время стартовым чтоб отслеживать паузу 
							audio.volume = 0;
							ShadowGO1.renderer.enabled = true;
							ShadowGO2.renderer.enabled = true;
						}
					} else { //Молния выключена
						if ((Time.time-startTimeDelta)>2.5) { // ждем 2.5 секунды
							LightingBoomGO = Instantiate (LightingBoom, transform.position, transform.rotation) as GameObject; //Инстанцируем молнию
							LightingBoomGO.transform.Rotate(90,0,0);
							LightingBoomGO.transform.parent = transform;
							LightingBoomGO.transform.localPosition += posDelta;
							lightingOn = true; //Ставим молнию на место
							if (soundOn) { //Звук включен
								audio.volume = lightingAudioVolume;
							} else {
								audio.volume = 0;
							}
							startTimeDelta = Time.time; //Обновляем начальное время молнии
							ShadowGO1.renderer.enabled = false;
							ShadowGO2.renderer.enabled = false;
						}
					}
				}
			} else { //Если это пин вместе с ЭКП, разряд по его аттрибуту
				// Fires while the shared pin state equals this pin's number. The lightning is
				// created on the first matching step and destroyed on the first step after it
				// stops matching.
				if (ElectricButtonTouch.electroStatePin == lightPinNum) {  
					// Unity's overloaded bool makes a destroyed object read as false, so this
					// recreates the lightning after it was removed.
					if (!LightingBoomGO) {
						LightingBoomGO = Instantiate (LightingBoom, transform.position, transform.rotation) as GameObject; //Инстанцируем молнию
						LightingBoomGO.transform.Rotate(90,0,0);
						LightingBoomGO.transform.parent = transform;
						LightingBoomGO.transform.localPosition += posDelta;
						if (soundOn) { //Звук включен
							audio.volume = lightingAudioVolume;
						} else {
							audio.volume = 0;
						}
						ShadowGO1.renderer.enabled = false;
						ShadowGO2.renderer.enabled = false;
					}
					AnimationStep();
					LightingBoomGO.renderer.material.SetTextureOffset("_MainTex", offset); //Заливаем UV-анимацию
					LightingBoomGO.renderer.material.SetTextureScale ("_MainTex", size); //В шейдер
				} else {
					if (LightingBoomGO) {
						Destroy(LightingBoomGO.gameObject); //Удаляем анимацию молнии
						audio.volume = 0;
						ShadowGO1.renderer.enabled = true;
						ShadowGO2.renderer.enabled = true;
					}
				}
			}
		} else if (tag == "light_tesla") {
			if (lightingOn == true) { //Сейчас молния ВКЛЮЧЕНА
				if (Time.time-startTimeDelta<2) { //Разряд идет 2 секунды
					AnimationStep();
					LightingBoomGO.renderer.material.SetTextureOffset("_MainTex", offset); //Заливаем UV-анимацию
					LightingBoomGO.renderer.material.SetTextureScale ("_MainTex", size); //В шейдер
					UnderLightScaleAnim();
				} else { //Когда анимация закончилась
					Destroy(LightingBoomGO.gameObject); //Удаляем анимацию молнии
					lightingOn = false; //Тут молнии уже не должно быть
					indexDelta = Random.value; //Делаем рандомную дельту 
					startTimeDelta = Time.time; //Делаем ее время стартовым чтоб отслеживать паузу 
					ShadowGO1.renderer.enabled = true;
					// On the tesla, the under light is shown only during the discharge and the
					// shadow only during the pause. No audio is changed here.
					ShadowGO2.renderer.enabled = false;
				}
			} else { //Молния выключена
				if ((Time.time-startTimeDelta)>2.5) { // ждем 2.5 секунды
					LightingBoomGO = Instantiate (LightingBoom, transform.position, transform.rotation) as GameObject; //Инстанцируем молнию
					LightingBoomGO.transform.localPosition += posDelta;
					lightingOn = true; //Ставим молнию на место
					startTimeDelta = Time.time; //Обновляем начальное время молнии
					ShadowGO1.renderer.enabled = false;
					ShadowGO2.renderer.enabled = true;
				}
			}
		} else if (tag == "light_mill") {
			if (!electricLevelOff) {
				// The mill animates on every step until the power is switched off. It has no
				// on/off cycle.
				AnimationStep();
				LightingBoomGO.renderer.material.SetTextureOffset("_MainTex", offset); //Заливаем UV-анимацию
				LightingBoomGO.renderer.material.SetTextureScale ("_MainTex", size); //В шейдер
				if (lightPinAuto) {
					transform.eulerAngles += new Vector3(0,60*Time.deltaTime,0);
				} else {
					// In button mode the mill turns only while the shared mill state is 0.
					// Rotation is 60 degrees per second about y.
					if (ElectricButtonTouch.electroStateMill==0) {
						transform.eulerAngles += new Vector3(0,60*Time.deltaTime,0);
					}
				}
				UnderLightScaleAnim();
			}
		}
	}
	
	/// <summary>
	/// Unity message handler, not called in this class. Once it sets electricLevelOff, the
	/// automatic pin and the mill stop all per-step work for good. A pin under the button and the
	/// tesla ignore it.
	/// </summary>
	void OnHelpElectricOff () {                       //Выключение электричества при нажатии красной кнопки
		if (tag == "light_pin") {
			if (lightPinAuto) {                         //Только для столба в режиме автомата
				if (LightingBoomGO) {                 //Если молния грохнула на этом столбе
					Destroy(LightingBoomGO.gameObject); //Удаляем анимацию молнии
					audio.volume = 0;                   
					ShadowGO1.renderer.enabled = true;
					ShadowGO2.renderer.enabled = true;
				}
				electricLevelOff = true;
			}
		}
		else if (tag == "light_mill") {
			if (LightingBoomGO) {                 //Если молния грохнула на этом столбе                                                                                       
				Destroy(LightingBoomGO.gameObject); //Удаляем анимацию молнии    
				// The sparks are removed together with the lightning. A second call finds the
				// lightning gone and skips both.
				Destroy(lightIskriGO.gameObject);
				audio.volume = 0;
				ShadowGO2.renderer.enabled = false;
			}
			electricLevelOff = true;
		}
	}
	
	void AnimationStep () {
		// Frame number comes from elapsed time plus the random phase, wrapped to the 8 tiles.
		// Example: 0.5 s elapsed with phase 0.2 gives 0.7 x 20 = 14, then 14 % 8 = 6.
		index = (int)(((Time.time-startTimeDelta+indexDelta)*framesPerSecond));
		index %= uvAnimationTileX * uvAnimationTileY;
		size = new Vector2 (1.0f/uvAnimationTileX, 1.0f/uvAnimationTileY); //Задаем размер кадра текстуры, используемой в UV-анимации
		uIndex = index % uvAnimationTileX; //U-индекс сдвига
		vIndex = index / uvAnimationTileX; //V-индекс сдвига
		// V counts from the bottom, so row 0 is placed at the top. Frame 6 has u = 2, v = 1 and
		// offset (0.5, 0.0). Frame 0 gives (0, 0.5).
		offset = new Vector2 (uIndex * size.x, 1.0f - size.y - vIndex * size.y); //Высчитываем смещение
	}

	/// <summary>
	/// Ping-pongs ShadowGO2's scale by x1.1 per step up to the maximum and by x0.9 down to the
	/// minimum, snapping to the bound at each turn. Only x is compared. Starting from 1 with max 2:
	/// 1.1, 1.21 ... 1.95 after 7 steps, then it snaps to 2 and turns.
	/// </summary>
	void UnderLightScaleAnim() {
		if (!underLightDirLS) {
			float scaleCoef = 1.1f;
			if (ShadowGO2.transform.localScale.x*scaleCoef<underLightMaxLS.x) {
				ShadowGO2.transform.localScale = ShadowGO2.transform.localScale*scaleCoef;
			} else {
				ShadowGO2.transform.localScale = underLightMaxLS;
				underLightDirLS = true;
			}
		} else {
			float scaleCoef = 0.9f;
			if (ShadowGO2.transform.localScale.x*scaleCoef>underLightMinLS.x) {
				ShadowGO2.transform.localScale = ShadowGO2.transform.localScale*scaleCoef;
			} else {
				ShadowGO2.transform.localScale = underLightMinLS;
				underLightDirLS = false;
			}
		}
	}
}
