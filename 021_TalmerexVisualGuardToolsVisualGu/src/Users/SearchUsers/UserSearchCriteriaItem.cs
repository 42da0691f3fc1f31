namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers
{
    /// <summary>
    /// Objet contenant une valeur de recherche d'utilisateur
    /// </summary>
    internal class UserSearchCriteriaItem
    {
        /// <summary>
        /// Valeur de l'id de l'objet
        /// </summary>
        public object Id { get; set; }

        /// <summary>
        /// Nom affich du critre
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// Indique si cest un critre statique ou dynamique.
        /// </summary>
        public bool IsStatic { get; set; }

        /// <summary>
        /// Tells which criterion class to create; every dynamic entry uses ProfileAttribute.
        /// </summary>
        public SearchFactory.SearchCriterias SearchCriteria { get; set; }

        /// <summary>
        /// For dynamic entries this holds the VGProfileAttribute that is passed to the factory; for
        /// static entries it stays null.
        /// </summary>
        public object ItemValue { set; get; }
    }
}
