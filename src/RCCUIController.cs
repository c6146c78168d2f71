/*
 * Ramps input up while a pointer holds this UI element and down once released.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class RCCUIController : MonoBehaviour, IPointerDownHandler, IPointerUpHandler {

	public float sensitivity = 3f;
	public float input;
	bool pressing;

	public void OnPointerDown(PointerEventData eventData) {
		pressing = true;
	}
	public void OnPointerUp(PointerEventData eventData) {
		pressing = false;
	}

	void Update(){

		if(pressing)
			input += Time.deltaTime * sensitivity;
		else
			input -= Time.deltaTime * sensitivity;

		// Clamped to 0..1; at sensitivity 3 a full ramp takes about 0.33 s.
		if(input < 0)
			input = 0;

		if(input > 1)
			input = 1;

	}

}
