/*
 * Lists categories and returns a count entity for one given category.
 */
using BrimeVik.Core.Entities.Business;
using System.Collections.Generic;

namespace BrimeVik.Core.Interfaces
{
    public interface ICategoryService
    {
        List<CategoryEntity> QueryCategories();

        CategoryCountEntity QueryCategoryCount(CategoryEntity category);
    }
}
