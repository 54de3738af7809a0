namespace Informant.Clients.ViewModels
{
    /// <summary>
    /// How selected groups are combined: Disjunctive (union) keeps contacts in any group,
    /// Conjunctive (intersection) only those in all.
    /// </summary>
    public enum GroupingMethod
    {
        Disjunctive, Conjunctive
    }
}
