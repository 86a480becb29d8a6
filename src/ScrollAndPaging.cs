using UnityEngine;

// A screen whose content pages sideways by a horizontal swipe, as the level screen does.
public class ScrollAndPaging : GUIItemsManager
{
	public int _pageCount = 3;

	private Vector3 mStartPos;
	private int mipage;
	private float mfpressX;

	public void InitScroll ()
	{
		Init ();
		mStartPos = transform.position;
	}

	protected void Update ()
	{
		if (Input.GetMouseButtonDown (0))
			mfpressX = Input.mousePosition.x;
		if (Input.GetMouseButtonUp (0))
		{
			float swipe = Input.mousePosition.x - mfpressX;
			if (swipe < -50 && mipage < _pageCount - 1)
				mipage++;
			else if (swipe > 50 && mipage > 0)
				mipage--;
			transform.position = new Vector3 (mStartPos.x - mipage, mStartPos.y, mStartPos.z);
		}
	}
}
