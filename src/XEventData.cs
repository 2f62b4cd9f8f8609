/*
 * Two event-kind enums. XEventType has one generic camera effect, while XftEventType splits it
 * into radial blur, glow, blur mask and color inversion.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;


public enum XEventType
{
    CameraShake,
    Sound,
    Light,
    CameraEffect,
    TimeScale     
}

public enum XftEventType
{ 
    CameraShake,
    Sound,
    Light,
    CameraRadialBlur,
    CameraGlow,
    CameraRadialBlurMask,
    CameraColorInverse,
    TimeScale,
}
