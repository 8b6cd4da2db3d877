/*
 * Snaps one transform's children to the local positions of another's children, records those
 * positions rounded to whole units, and compares such lists by membership or point symmetry; a
 * helper scales a transform by the level dimension.
 */
using System.Collections.Generic;
using UnityEngine;

public class Utility : MonoBehaviour
{
	public static void UpdatePositions(Transform rotator, Transform rigid)
	{
		Transform[] rotations = new Transform[rotator.childCount];

		for (int i = 0; i < rotations.Length; i++)
			rotations[i] = rotator.GetChild(i);

		Transform[] rigidChildren = new Transform[rigid.childCount];

		for (int i = 0; i < rigidChildren.Length; i++)
			rigidChildren[i] = rigid.GetChild(i);
		
		for (int i = 0; i < rigidChildren.Length; i++)
		{
			// Reparenting with world position kept lets localPosition be set in rotator's space,
			// and SetParent back keeps that world position; rotator needs at least as many
			// children as rigid.
			rigidChildren[i].SetParent(rotator);
			rigidChildren[i].localPosition = rotations[i].localPosition;
			rigidChildren[i].SetParent(rigid);
		}
	}

	public static void UpdateList(List<Vector3> positions, Transform rotator, Transform rigid)
	{
		UpdatePositions(rotator, rigid);
		positions.Clear();

		for (int i = 0; i < rigid.childCount; i++)
		{
			Vector3 dir = rigid.GetChild(i).localPosition;

			// Rounding removes float drift, so 0.9999 becomes 1 and Contains can match exactly.
			dir.x = Mathf.Round(dir.x);
			dir.y = Mathf.Round(dir.y);
			dir.z = Mathf.Round(dir.z);

			positions.Add(dir);
		}
	}

	public static bool CompareLists(List<Vector3> list1, List<Vector3> list2)
	{
		// One-directional, so extras in list2 are ignored and an empty list1 gives true.
		for (int i = 0; i < list1.Count; i++)
			if (!list2.Contains(list1[i]))
				return false;

		return true;
	}

	public static bool CheckImpossible(List<Vector3> list)
	{
		for (int i = 0; i < list.Count; i++)
			if (!list.Contains(-list[i]))
				return false;

		return true;
	}

	public static void PrintList(List<Vector3> list, string listName = "")
	{
		string hehe_ypu = string.Empty;

		if (listName != string.Empty)
			hehe_ypu += listName + "\n";

		for (int i = 0; i < list.Count; i++)
			hehe_ypu += list[i] + "\n";

		print(hehe_ypu);
	}

	public static void UpdateScale(Transform tf)
	{
		int dimension = LevelManager.instance.GetDimension();
		float scale = CalcScale(dimension);
		tf.localScale = Vector3.one * scale;
	}

	public static float CalcScale(float dimension)
	{
		// A dimension of 3 gives 0.8.
		return 2.4f / dimension;
	}
}
