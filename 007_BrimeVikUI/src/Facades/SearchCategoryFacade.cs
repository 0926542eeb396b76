/*
 * Search-category node in the category tree: it keeps the base facade's model and icon provider
 * and overrides the three state icons to use built-in search images at 96 by 96.
 */
using BrimeVik.Service.Entities.Response;
using BrimeVik.Tools.Drawing;
using BrimeVik.UI.Properties;
using BrimeVik.UI.Providers;
using System.Windows.Media;


namespace BrimeVik.UI.Facades
{
    public class SearchCategoryFacade : CategoryTreeFacade
    {
        #region 构造函数
        public SearchCategoryFacade(
            CategoryTreeNodeEntity model,
            IIconProvider provider)
            : base(model, provider)
        { }
        #endregion


        public override ImageSource IconDisabled
        {
            // The disabled state uses the same normal search image as IconNormal, so only hover
            // looks different. The conversion call runs again on every read of a property.
            get { return Resources.icon_search_normal.FromImage(96, 96); }
        }
        public override ImageSource IconHover
        {
            get { return Resources.icon_search_hover.FromImage(96, 96); }
        }
        public override ImageSource IconNormal
        {
            get { return Resources.icon_search_normal.FromImage(96, 96); }
        }

    }
}
