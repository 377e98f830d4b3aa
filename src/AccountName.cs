/*
 * Enum of seven named values, numbered 0 to 6 in declaration order.
 */
using UnityEngine;

public enum AccountName
{
	JalvaNex,
	DorralorStudio,
	BrameFen,
	TalriZa,
	BrataLio,
	SelvaLin,
	RenbeBex
}
