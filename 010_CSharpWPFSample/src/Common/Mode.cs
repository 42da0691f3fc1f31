namespace CSharpWPFSample.Common
{ 
    /// <summary>
    /// This is used to defined the mode of the dialog
    /// e.g. Add/Edit/Readonly
    /// depending upon the mode, the dialog are expected to perform the actions
    /// e.g. In Add Dialog will all fields as blank for the user to fill the value
    /// In Edit dialog shows the values from the Database and provide the user to Edit the data
    /// In Readonly, will just display the values, without preforming any edit operations.
    /// </summary>
    public enum Mode : int
    {
       Add = 0,
       Edit = 1,
       Readonly = 2
    }
}
