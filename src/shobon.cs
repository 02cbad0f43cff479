/*
 * Lets up to two fingers each drag an object tagged Player. When a touch begins, a coroutine
 * raycasts from it and, on a Player hit within 100 units, stores that object and its screen
 * position. While the touch moves, the finger's scaled delta is added to that screen point, which
 * is converted to world space and applied to the object. Ending a touch drops its object, and when
 * the first touch ends while a second is active, the second's drag state moves into the first
 * slot.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class shobon : MonoBehaviour
{

	private GameObject matchObject;
	private GameObject matchObject2;
	private RaycastHit hit = new RaycastHit();
	private RaycastHit hit2 = new RaycastHit();
	private Touch tch1;
	private Touch tch2;
	private Vector3 screenPoint;
	private Vector3 screenPoint2;
	private Vector3 nowWorldPoint;
	private Vector3 nowWorldPoint2;
	private int sw;
	private int sh;

	public virtual void Start()
	{
		sw = Screen.width;
		sh = Screen.height;
	}

	public virtual void Update()
	{
		if (Input.touchCount > 0)
		{
			tch1 = Input.GetTouch(0);
			switch (tch1.phase)
			{
				case TouchPhase.Began:
					StartCoroutine(Match());
					break;
				case TouchPhase.Moved:
					// The delta is scaled by screen size: on a 600-pixel-wide screen a 10-pixel
					// move adds 10*600/300 = 20 pixels, so the object moves faster than the
					// finger.
					screenPoint.x += tch1.deltaPosition.x * sw / 300;
					screenPoint.y += tch1.deltaPosition.y * sh / 500;
					nowWorldPoint = Camera.main.ScreenToWorldPoint(screenPoint);
					if (matchObject != null)
						matchObject.transform.position = nowWorldPoint;
					break;
				case TouchPhase.Ended:
					// screenPoint is left as is; the next Match overwrites it only on a Player
					// hit.
					nowWorldPoint = Vector3.zero;
					matchObject = null;
					break;
				default:
					if (matchObject != null)
						matchObject.transform.position = nowWorldPoint;
					break;
			}
		}
		if (Input.touchCount > 1)
		{
			tch2 = Input.GetTouch(1);
			switch (tch2.phase)
			{
				case TouchPhase.Began:
					StartCoroutine(Match2());
					break;
				case TouchPhase.Moved:
					screenPoint2.x += tch2.deltaPosition.x * sw / 300;
					screenPoint2.y += tch2.deltaPosition.y * sh / 500;
					nowWorldPoint2 = Camera.main.ScreenToWorldPoint(screenPoint2);
					if (matchObject2 != null)
						matchObject2.transform.position = nowWorldPoint2;
					break;
				case TouchPhase.Ended:
					nowWorldPoint2 = Vector3.zero;
					matchObject2 = null;
					break;
				default:
					if (matchObject2 != null)
						matchObject2.transform.position = nowWorldPoint2;
					break;
			}
			// Touch 1 becomes touch 0 next frame.
			if (tch1.phase == TouchPhase.Ended)
			{
				matchObject = matchObject2;
				screenPoint = screenPoint2;
				nowWorldPoint = nowWorldPoint2;
				matchObject2 = null;
			}
		}
	}

	public virtual IEnumerator Match()
	{
		Ray ray = Camera.main.ScreenPointToRay(tch1.position);
		if (Physics.Raycast(ray, out hit, 100.0F))
		{
			Debug.DrawLine(ray.origin, hit.point);
			if (hit.transform.gameObject.tag == "Player")
			{
				matchObject = hit.transform.gameObject;
				// Storing the object's own screen point, depth included, lets ScreenToWorldPoint
				// later return it at the same distance from the camera.
				screenPoint = Camera.main.WorldToScreenPoint(nowWorldPoint = matchObject.transform.position);
			}
		}
		yield return null;
	}

	public virtual IEnumerator Match2()
	{
		Ray ray2 = Camera.main.ScreenPointToRay(tch2.position);
		if (Physics.Raycast(ray2, out hit2, 100.0F))
		{
			Debug.DrawLine(ray2.origin, hit2.point);
			if (hit2.transform.gameObject.tag == "Player")
			{
				matchObject2 = hit2.transform.gameObject;
				screenPoint2 = Camera.main.WorldToScreenPoint(nowWorldPoint2 = matchObject2.transform.position);
			}
		}
		yield return null;
	}
}
