// Stand-in for Revit's Autodesk.Revit.DB.Category: an element category, one per document and built-in category.
namespace Autodesk.Revit.DB
{
    public partial class Category
    {
        internal Category(Document document, BuiltInCategory builtIn, string name)
        {
            Document = document; Id = new ElementId(builtIn); Name = name; BuiltInCategory = builtIn;
            // Every category gets the Model type here, whereas Revit reports Annotation, Internal
            // or analytical types for categories of those kinds.
            CategoryType = CategoryType.Model;
        }

        internal Document Document;
        public ElementId Id { get; }
        public string Name { get; internal set; }
        public BuiltInCategory BuiltInCategory { get; }
        public CategoryType CategoryType { get; internal set; }
        public Category Parent { get; internal set; }

        public CategoryNameMap SubCategories { get; } = new CategoryNameMap();

        /// <summary>The category's style (one per category and style type, made when first asked for).</summary>
        public GraphicsStyle GetGraphicsStyle(GraphicsStyleType type)
        {
            if (!styles.TryGetValue(type, out GraphicsStyle style))
            {
                styles[type] = style = new GraphicsStyle { GraphicsStyleType = type, Name = Name };
                Document.AddNew(style, null);
            }
            return style;
        }
        private readonly System.Collections.Generic.Dictionary<GraphicsStyleType, GraphicsStyle> styles = new System.Collections.Generic.Dictionary<GraphicsStyleType, GraphicsStyle>();

        public static Category GetCategory(Document document, BuiltInCategory categoryId) => document.GetCategory(categoryId);
        public static Category GetCategory(Document document, ElementId categoryId) => document.GetCategory((BuiltInCategory)categoryId.IntegerValue);

        public override string ToString() => Name;
    }
}
