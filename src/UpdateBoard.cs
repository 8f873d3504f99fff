using UnityEngine;

/// <summary>
/// The board that shows which buildings are found: one marker per eBuildingName value, hidden in
/// the scene until its building is found.
/// </summary>
public class UpdateBoard : MonoBehaviour
{
    public GameObject[] Markers;

    public void SetMarker(int index)
    {
        Markers[index].SetActive(true);
    }
}
