// Stand-in for the DSkin skin library (commercial, not available): the ControlStates enumeration, and a
// marker for a namespace the code base imports without using a type from it.
namespace DSkin.Core
{
    /// <summary>Mouse state of a control (normal, under the mouse, pressed).</summary>
    public enum ControlStates { Normal, Hover, Pressed, Focused }
}

namespace DSkin.Win32 { internal static class NamespaceMarker { } }
