/*
 * Tile flip and rotation bit flags in bits 24 to 26, combinable.
 */
using System;
using UnityEngine;
using tk2dRuntime;

[System.Flags]
public enum tk2dTileFlags
{
	None = 0,
	FlipX = 1 << 24,
	FlipY = 1 << 25,
	Rot90 = 1 << 26,
}
