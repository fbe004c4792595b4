// Stand-in for MetroFramework (not served by any package registry): the style enums with the values the Settings dialog uses.
namespace MetroFramework
{
    public enum MetroColorStyle { Default, Blue }
    public enum MetroThemeStyle { Default, Light, Dark }
    public enum MetroButtonSize { Small, Medium, Tall }
    public enum MetroButtonWeight { Light, Regular, Bold }
    public enum MetroCheckBoxSize { Small, Medium, Tall }
    public enum MetroTextBoxSize { Small, Medium, Tall }
    public enum MetroLabelSize { Small, Medium, Tall }
    public enum MetroFormBorderStyle { None, FixedSingle }
    public enum MetroFormShadowType { None, Flat, DropShadow, SystemShadow, AeroShadow }
}
