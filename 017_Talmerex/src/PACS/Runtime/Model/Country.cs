namespace Talmerex.PACS.Runtime.Model
{
    /// <summary>A country known to the licence server.</summary>
    public class Country
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public override string ToString() => Name;
    }
}
