namespace Normevio.Interfaces
{
    /// <summary>
    /// Base of the search filters: an empty search text lets every object through, otherwise
    /// Matches tells whether a value contains the text, case ignored.
    /// </summary>
    public abstract class ASearchFilter
    {
        protected string searchText;
        protected bool skipObjFilteringAndRetTrue;

        protected ASearchFilter(string s)
        {
            searchText = s == null ? "" : s.Trim();
            skipObjFilteringAndRetTrue = searchText.Length == 0;
        }

        protected bool Matches(object value)
        {
            return value != null && value.ToString().ToLower().Contains(searchText.ToLower());
        }
    }
}
