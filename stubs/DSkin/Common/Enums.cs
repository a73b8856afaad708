// Stand-in for the DSkin skin library (commercial, not available): enumerations.
namespace DSkin
{
    /// <summary>Where a form draws its caption text.</summary>
    public enum TextShowModes { None, Left, Center }
}
