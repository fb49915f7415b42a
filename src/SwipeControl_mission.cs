using UnityEngine;

/// <summary>
/// Mission list of the missions scene. A horizontal swipe moves to the next mission (to the left)
/// or the previous one (to the right), from 0 to 10.
/// </summary>
[System.Serializable]
public class SwipeControl_mission : MonoBehaviour {

	[System.NonSerialized]
	public static int currentValue;

	public float minSwipe = 50;
	private Vector2 startPosition;

	public void Awake() {
		currentValue = 0;
	}

	public void Update() {
		foreach (Touch touch in Input.touches) {
			if (touch.phase == TouchPhase.Began)
				startPosition = touch.position;
			if (touch.phase == TouchPhase.Ended) {
				float dx = touch.position.x - startPosition.x;
				float dy = touch.position.y - startPosition.y;
				if (Mathf.Abs(dx) >= minSwipe && Mathf.Abs(dx) > Mathf.Abs(dy)) {
					if (dx < 0 && currentValue < 10)
						currentValue++;
					else if (dx > 0 && currentValue > 0)
						currentValue--;
				}
			}
		}
	}
}
