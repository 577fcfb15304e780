using UnityEngine;

/// <summary>
/// The player's map pad. Exam switches it off while an exam is open and on again after.
/// </summary>
[System.Serializable]
public class MapPad : MonoBehaviour
{
}
