using UnityEngine;

/// <summary>
/// Constraint axis. The axis to constrain on screen controls
/// </summary>
public enum ConstraintAxis
{
	/// <summary>
	/// Picks which axis on-screen controls are constrained to.
	/// </summary>
	X,
	Y,
	Z,
}
