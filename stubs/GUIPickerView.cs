// Stand-in for the store-bought GUIPickerView: each column is a list of buttons at
// positionAndSize, one row below the other; tapping a row selects it, and Done below the list
// sets setClicked.
using UnityEngine;

public class GUIPickerView : MonoBehaviour
{
	[System.Serializable]
	public class PickerParams
	{
		public string[] column;
		public int selectedIndexReadOnly;
	}

	public PickerParams[] pickerParams;
	public Rect positionAndSize;
	public static bool setClicked;

	void OnGUI ()
	{
		Rect r = positionAndSize;
		for (int c = 0; c < pickerParams.Length; c++)
			for (int i = 0; i < pickerParams[c].column.Length; i++)
				if (GUI.Button(new Rect(r.x + c * r.width, r.y + i * r.height, r.width, r.height), (i == pickerParams[c].selectedIndexReadOnly ? "> " : string.Empty) + pickerParams[c].column[i]))
					pickerParams[c].selectedIndexReadOnly = i;
		if (GUI.Button(new Rect(r.x, r.y + pickerParams[0].column.Length * r.height, r.width, r.height), "Done"))
			setClicked = true;
	}
}
