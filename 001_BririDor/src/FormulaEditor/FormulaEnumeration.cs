/*
 * Layout styles for a formula, and which part of a Style1 layout holds focus.
 */
namespace FormulaEditor
{
    public enum FormulaPositionStyle
    {
        General,
        Style1
    }

    public enum FocusControlType
    {
        Style1Top,
        Style1Bottom
    }
}
