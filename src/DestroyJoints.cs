/*
 * Removes every FixedJoint in a hierarchy once, recursing into children that carry this script; a
 * part calls NotifyMainDestroyJoint to trigger the break from its linked main object.
 */
using UnityEngine;

public class DestroyJoints : MonoBehaviour {

	public DestroyJoints _MainDestroyJoint;
	private bool mbAlreadyDestroyed;
	
	public void DestroyJointsOfChildren(){
		
		if (!mbAlreadyDestroyed)
		{
			foreach(Transform t in transform)
			{
				DestroyJoints destroyJointscript = t.GetComponent<DestroyJoints>();
				if (destroyJointscript != null)
				{
					destroyJointscript.DestroyJointsOfChildren();
				}
				
				FixedJoint[] jointsToBeDestroyed = GetComponentsInChildren<FixedJoint>();
				foreach (FixedJoint j in jointsToBeDestroyed)
				{
					Destroy(j);
				}
			}
			// Set after the pass so later calls return at once.
			mbAlreadyDestroyed = true;
		}
	}
	
	
	public void NotifyMainDestroyJoint(){
		if (_MainDestroyJoint != null)
		{
			_MainDestroyJoint.DestroyJointsOfChildren();
		}
	}
}
