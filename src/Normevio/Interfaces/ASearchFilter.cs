namespace Normevio.Interfaces
{
    /// <summary>
    /// Base of the search filters: an empty search text lets every object through, otherwise F
    /// tells whether a value contains the text, case ignored.
    /// </summary>
    public abstract class ASearchFilter
    {
        protected string sStart;
        protected bool skipObjFilteringAndRetTrue;

        protected ASearchFilter(string s)
        {
            sStart = s == null ? "" : s.Trim();
            skipObjFilteringAndRetTrue = sStart.Length == 0;
        }

        protected bool F(object value)
        {
            return value != null && value.ToString().ToLower().Contains(sStart.ToLower());
        }
    }
}
