using UnityEngine;

/// <summary>
/// Menu car collection.
/// </summary>
public class MenuCarCollection : MonoBehaviour
{

    /// <summary>
    /// Holds only an inspector-assigned track reference and has no behaviour.
    /// </summary>
    public GameObject track;
}
