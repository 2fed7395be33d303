using UnityEngine;

/// <summary>
/// Attach this script to an empty game object -- this will be the point where objects held by characters
/// will become attached. For the generic humanoid rig, start out by creating 6 of these objects
/// and parent them to the Bip001 object of your character model. Name them 'Right', 'Left', 'Right_Off', etc
/// to indicate the hand that they represent. For a NGUI-equipped character create 3 objects: 'Body', 'Face', and 'Hair'.
/// </summary>

[AddComponentMenu("NGUI/Examples/Item Attachment Point")]
public class InvAttachmentPoint : MonoBehaviour
{
	public InvBaseItem.Slot slot;

	GameObject mPrefab;
	GameObject mChild;

	/// <summary>
	/// Instantiate an object under this transformwith the correct values.
	/// </summary>

	public GameObject Attach (GameObject prefab)
	{
		// Attaching the same prefab again keeps the existing child instead of recreating it.
		if (mPrefab != prefab)
		{
			mPrefab = prefab;

			// Only one child exists per point, so the previous one is removed first.
			if (mChild != null) Destroy(mChild);

			// A null prefab just clears the current attachment.
			if (mPrefab != null)
			{
				Transform myTrans = transform;

				mChild = Instantiate(mPrefab, myTrans.position, myTrans.rotation) as GameObject;

				Transform t = mChild.transform;
				// Parent first, then reset the local values so the child sits exactly on this
				// point with its orientation and unit scale.
				t.parent = myTrans;
				t.localPosition = Vector3.zero;
				t.localRotation = Quaternion.identity;
				t.localScale = Vector3.one;
			}
		}
		return mChild;
	}
}
