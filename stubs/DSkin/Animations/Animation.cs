// Stand-in for the DSkin skin library (commercial, not available): window opening/closing effects.
// The settings are kept; the effects are not played.
namespace DSkin.Effect
{
    /// <summary>An effect a window can play when it opens or closes.</summary>
    public interface IEffect { }
}

namespace DSkin.Animations
{
    /// <summary>The effect settings of a window.</summary>
    public partial class Animation
    {
        public DSkin.Effect.IEffect Effect { get; set; }
    }

    /// <summary>Fades a window in and out by OpacityChange per step.</summary>
    public partial class FadeinFadeoutEffect : DSkin.Effect.IEffect
    {
        public float OpacityChange { get; set; } = 0.1f;
    }
}
