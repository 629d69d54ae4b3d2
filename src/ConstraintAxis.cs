/*
 * Names the three coordinate axes X, Y and Z as serializable enum values.
 */
using System;

[Serializable]
public enum ConstraintAxis
{
	X,
	Y,
	Z
}
