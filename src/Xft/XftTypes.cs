/*
 * Option sets for the Xft effects code: affector kinds, bomb and gravity field shapes, collision
 * modes, color-change and gradient modes, emission direction, emitter shapes, emission timing,
 * mesh emission, sprite origin points, render kinds, stretch and billboard orientation, and UV
 * animation. Each enum takes integer values in declaration order starting at 0, so its first
 * member is the value of an unset field.
 */
namespace Xft
{
    /// <summary>
    /// Inserting or reordering members shifts the integers of those after them, which changes the
    /// meaning of any stored integer values.
    /// </summary>
    public enum AFFECTORTYPE
    {
        RotateAffector,
        UVAffector,
        UVRotAffector,
        ScaleAffector,
        ColorAffector,
        GravityAffector,
        BombAffector,
        AirFieldAffector,
        JetAffector,
        VortexAffector,
        TurbulenceAffector,
        DragAffector,
    }

    /// <summary>
    /// None is 0, so it is what an unset decay field holds.
    /// </summary>
    public enum BOMBDECAYTYPE
    {
        None,
        Linear,
        Exponential,
    }

    public enum BOMBTYPE
    {
        Planar,
        Spherical,
        Cylindrical,
    }

    public enum COLLITION_TYPE
    {
        Sphere,
        CollisionLayer,
    }

    public enum COLOR_CHANGE_TYPE
    {
        Constant,
        Gradient,
        Random,
    }

    public enum COLOR_GRADUAL_TYPE
    {
        CLAMP,
        LOOP,
        REVERSE,
        CURVE,
    }

    public enum DIRECTION_TYPE
    {
        Planar,
        Cone,
        Sphere,
        Cylindrical,
    }

    public enum EEmitWay
    {
        ByRate,
        ByDistance,
        ByCurve,
    }

    public enum EMITTYPE
    {
        POINT,
        BOX,
        SPHERE,
        CIRCLE,
        LINE,
        Mesh,
    }

    /// <summary>
    /// Each field is a ushort, so coordinates and sizes range from 0 to 65535; a default frame is
    /// all zeros.
    /// </summary>
    public struct EanFrame
    {
        public ushort X;
        public ushort Y;
        public ushort Width;
        public ushort Height;
    }

    public enum GAFTTYPE
    {
        Planar,
        Spherical,
    }

    public enum MAGTYPE
    {
        Fixed,
        Curve,
    }

    public enum MESHEMIT_TYPE
    {
        ByVertex,
        ByTriangle,
    }

    /// <summary>
    /// CENTER is 0 and the default; the other eight members name corners and edge midpoints.
    /// </summary>
    public enum ORIPOINT
    {
        CENTER,
        LEFT_UP,
        LEFT_BOTTOM,
        RIGHT_BOTTOM,
        RIGHT_UP,
        BOTTOM_CENTER,
        TOP_CENTER,
        LEFT_CENTER,
        RIGHT_CENTER,
    }

    public enum RENDER_TYPE
    {
        Sprite,
        RibbonTrail,
        Cone,
        CustomMesh,
    }

    public enum RSTYPE
    {
        NONE,
        SIMPLE,
        CURVE,
    }

    public enum STRETCH_TYPE
    {
        Vertical,
        Horizontal,
    }

    public enum STYPE
    {
        BILLBOARD,
        BILLBOARD_SELF,
        XZ,
    }

    public enum UVTYPE
    {
        None,
        TextureSheetAnimation,
        Scroll,
    }
}
