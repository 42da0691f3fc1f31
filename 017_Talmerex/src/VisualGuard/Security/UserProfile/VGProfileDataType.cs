namespace Talmerex.VisualGuard.Security.UserProfile
{
    /// <summary>Type of the value of a profile attribute.</summary>
    public enum VGProfileDataType
    {
        String = 0,
        Text = String,
        Information = String,
        Int = 1,
        Int32 = Int,
        Integer = Int,
        Number = Int,
        NumericType = Int,
        Decimal = 2,
        Double = Decimal,
        Bool = 3,
        Boolean = Bool,
        DateTime = 4,
        DateType = DateTime,
        DropDown = 5,
        DropDownList = DropDown,
        DropDownValues = DropDown,
        Image = 6,
        BinaryData = Image
    }
}
