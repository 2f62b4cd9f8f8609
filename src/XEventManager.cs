/*
 * Declares a callback type that takes the x and y amounts of a mouse move.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

public delegate void MouseMoved(float xMovement, float yMovement);
