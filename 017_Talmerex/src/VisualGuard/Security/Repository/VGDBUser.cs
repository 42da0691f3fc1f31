namespace Talmerex.VisualGuard.Security.Repository
{
    /// <summary>A database login that may administer a database repository.</summary>
    public class VGDBUser
    {
        public VGDBUser(string name)
        {
            Name = name;
        }

        public string Name { get; }
        public override string ToString() => Name;
    }
}
