using System;
using UnityEngine;

/// <summary>
/// Held by ShooterController; no script calls a member of it.
/// </summary>
[Serializable]
public class FadeRestartLevel : MonoBehaviour
{
}
