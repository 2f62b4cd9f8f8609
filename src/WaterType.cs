/*
 * Four water styles, marked Serializable, with Normal as the default (0).
 */
using System;

[Serializable]
public enum WaterType
{
    Normal,
    Ice,
    Dark,
    Islands,
}
