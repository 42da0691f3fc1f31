namespace Talmerex.VisualGuard.Security.UserProfile
{
    /// <summary>Type of the value of a profile attribute.</summary>
    public enum VGProfileDataType
    {
        String = 0,
        Text = String,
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
        /// <summary>Bytes of any kind (a file), kept without a default value and not searchable.</summary>
        BinaryData = 7,
        /// <summary>Information only: the attribute holds no value, the user editor shows no control for it.</summary>
        Information = 8
    }
}
