namespace Informant.UI
{
    /// <summary>
    /// How selected groups are combined: Union keeps contacts in any group, Intersect only those in
    /// all.
    /// </summary>
    public enum GroupingMethod
    {
        Union, Intersect
    }
}
