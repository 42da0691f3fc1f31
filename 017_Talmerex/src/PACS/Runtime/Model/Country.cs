namespace Talmerex.PACS.Runtime.Model
{
    /// <summary>A country known to the licence server.</summary>
    public class Country
    {
        public int Id { get; set; }
        public string Name { get; set; }

        /// <summary>The culture of the country's language (a Windows LCID, e.g. 1036 for French (France)).</summary>
        public int LanguageId { get; set; }
        public override string ToString() => Name;
    }
}
