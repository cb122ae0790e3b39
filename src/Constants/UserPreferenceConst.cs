/*
 * Two dotted constant keys in Section.Name form that can serve as UserPreference.ConfigName
 * values.
 */
namespace VELTATIA.TRS.Viewer.UserManagement.Entity.Constants
{
    public static class UserPreferenceConst
    {
        public const string PDF_OPEN_JAVASCRIPT = "OpenPdf.Javascript";
        public const string ADVANCED_SEARCH_KEY = "AdvancedSearch.SearchKey";
    }
}
