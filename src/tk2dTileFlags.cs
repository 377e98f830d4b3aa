/*
 * Bit flags for horizontal flip, vertical flip and 90-degree rotation, combinable with OR.
 */
using System;
using UnityEngine;

[System.FlagsAttribute]
public enum tk2dTileFlags { 
    None = 0 ,
    FlipX = 0x1000000,
    FlipY = 0x2000000,
    Rot90 = 0x4000000,
}
