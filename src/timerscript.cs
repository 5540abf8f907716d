using UnityEngine;

/// <summary>
/// Level 1's timer. Nothing in the scripts calls a member of it.
/// </summary>
public class timerscript : MonoBehaviour
{
}
