using System.Linq;
using Autodesk.Revit.DB;

namespace EvroVik
{
    /// <summary>
    /// 元素扩展
    /// </summary>
    public static class ElementExtension
    {
        /// <summary>
        /// From the element's document into the host's: the transform of the link instance that
        /// shows a linked document, identity for an element of an open host document.
        /// </summary>
        public static Transform GetTotalTransform(this Element element)
        {
            if (!element.Document.IsLinked) return Transform.Identity;
            RevitLinkInstance link = element.Document.Application.Documents.Cast<Document>()
                .SelectMany(d => new FilteredElementCollector(d).OfClass(typeof(RevitLinkInstance)).Cast<RevitLinkInstance>())
                .FirstOrDefault(l => l.GetLinkDocument() == element.Document);
            return link == null ? Transform.Identity : link.GetTotalTransform();
        }
    }
}
