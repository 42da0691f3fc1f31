/*
 * Data types of profile attribute values, numbered 0 to 5, each with alias names sharing its
 * number. Double and Decimal are one value (2), so a switch case on Decimal also takes definitions
 * made with Double.
 */
namespace Talmerex.VisualGuard.Security.CommonProfileAttribute
{
    /// <summary>Type of the value of a common profile attribute (of groups, roles, applications).</summary>
    public enum VGCommonProfileDataType
    {
        Text = 0,
        String = Text,
        TextData = Text,
        Integer = 1,
        Int = Integer,
        Int32 = Integer,
        IntegerData = Integer,
        Decimal = 2,
        Double = Decimal,
        DecimalData = Decimal,
        Boolean = 3,
        BooleanData = Boolean,
        Flag = Boolean,
        DateTime = 4,
        DateTimeData = DateTime,
        ListOfValue = 5,
        ListData = ListOfValue,
        ListValue = ListOfValue,
        Selection = ListOfValue,
        vgCommonProfileDataTypeDropDown = ListOfValue,
        vgCommonProfileDataTypeEnum = ListOfValue
    }
}
