/*
 * Turns each touch that has just begun into a click: a ray from this object's camera through the
 * touch point sends OnMouseDown to whatever the ray hits first.
 */
using UnityEngine;

public class TouchRaycast : MonoBehaviour
{

	public void Update()
	{
		for (int i = 0; i < Input.touchCount; i++)
		{
			RaycastHit raycastHit = default(RaycastHit);
			if (Input.GetTouch(i).phase == TouchPhase.Began)
			{
				Ray ray = base.camera.ScreenPointToRay(Input.GetTouch(i).position);
				if (Physics.Raycast(ray, out raycastHit))
				{
					raycastHit.transform.gameObject.SendMessage("OnMouseDown");
				}
			}
		}
	}
}
