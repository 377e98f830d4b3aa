/*
 * Enum with two placements, Top and Bottom; Top is 0 and therefore the default.
 */
using UnityEngine;

public enum AMPosition
{
	Top,
	Bottom
}
