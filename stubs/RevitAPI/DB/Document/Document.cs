// Stand-in for Revit's Autodesk.Revit.DB.Document: elements held in memory, with a log of what transactions created, changed or deleted.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Document : IDisposable
    {
        private readonly Dictionary<int, Element> elements = new Dictionary<int, Element>();
        private readonly Dictionary<BuiltInCategory, Category> categories = new Dictionary<BuiltInCategory, Category>();
        private int nextId = 1;
        internal Transaction OpenTransaction;
        internal readonly List<Element> PendingCreated = new List<Element>();
        internal readonly List<Element> PendingDeleted = new List<Element>();
        internal readonly HashSet<ElementId> PendingModified = new HashSet<ElementId>();
        /// <summary>Committed changes, in order: what the host prints after a command.</summary>
        internal readonly List<ElementId> Created = new List<ElementId>(), Modified = new List<ElementId>(), Deleted = new List<ElementId>();

        public Document(Autodesk.Revit.ApplicationServices.Application application, string title)
        {
            Application = application; Title = title;
            Create = new Autodesk.Revit.Creation.Document(this);
            Settings = new Settings(this);
            ProjectInformation = new ProjectInfo { Name = "Project Information" };
            AddNew(ProjectInformation, BuiltInCategory.OST_ProjectInformation);
        }

        public Autodesk.Revit.ApplicationServices.Application Application { get; }
        public Autodesk.Revit.Creation.Document Create { get; }
        public string Title { get; set; }
        public string PathName { get; set; } = "";
        public bool IsFamilyDocument { get; set; }
        /// <summary>
        /// This is always false in this stub, unlike Revit, which reports true for a document that
        /// cannot be modified.
        /// </summary>
        public bool IsReadOnly => false;
        public bool IsModified => Created.Count + Modified.Count + Deleted.Count > 0;
        public View ActiveView { get; set; }
        public ProjectInfo ProjectInformation { get; }
        public Settings Settings { get; }
        private Units units = new Units();
        public Units GetUnits() => units;

        internal IEnumerable<Element> Elements => elements.Values;
        internal bool Contains(ElementId id) => id != null && elements.ContainsKey(id.IntegerValue);

        public Element GetElement(ElementId id) => id != null && elements.TryGetValue(id.IntegerValue, out Element e) ? e : null;
        public Element GetElement(string uniqueId) => elements.Values.FirstOrDefault(e => e.UniqueId == uniqueId);
        public Element GetElement(Reference reference) => reference == null ? null : GetElement(reference.ElementId);

        internal IEnumerable<Category> AllCategories => categories.Values;

        internal Category GetCategory(BuiltInCategory builtIn)
        {
            if (builtIn == BuiltInCategory.INVALID) return null;
            if (!categories.TryGetValue(builtIn, out Category c))
                categories[builtIn] = c = new Category(this, builtIn, builtIn.ToString().Replace("OST_", ""));
            return c;
        }

        internal void CheckModifiable()
        {
            if (OpenTransaction == null) throw new Autodesk.Revit.Exceptions.ModificationOutsideTransactionException("Attempt to modify the model outside of transaction.");
        }

        /// <summary>Adds an element made by a creation call (inside a transaction) or by the host when it loads a model (id given).</summary>
        internal T AddNew<T>(T element, BuiltInCategory? category, int id = 0) where T : Element
        {
            if (id == 0) id = nextId;
            nextId = Math.Max(nextId, id + 1);
            element.Id = new ElementId(id);
            element.Document = this;
            if (category.HasValue && element.Category == null) element.Category = GetCategory(category.Value);
            if (element.location != null) element.location.Owner = element;
            elements[id] = element;
            if (OpenTransaction != null) PendingCreated.Add(element);
            return element;
        }

        /// <summary>Gives an element another id (the host stand-in numbers the project information as its model says).</summary>
        internal void Renumber(Element element, int id)
        {
            elements.Remove(element.Id.IntegerValue);
            element.Id = new ElementId(id);
            elements[id] = element;
            nextId = Math.Max(nextId, id + 1);
        }

        internal void MarkModified(Element element)
        {
            if (OpenTransaction != null && !PendingCreated.Contains(element)) PendingModified.Add(element.Id);
        }

        public ICollection<ElementId> Delete(ElementId elementId) => Delete(new List<ElementId> { elementId });

        public ICollection<ElementId> Delete(ICollection<ElementId> elementIds)
        {
            CheckModifiable();
            List<ElementId> deleted = new List<ElementId>();
            foreach (ElementId id in elementIds.ToList())
            {
                if (!elements.TryGetValue(id.IntegerValue, out Element e)) throw new Autodesk.Revit.Exceptions.ArgumentException("The element " + id + " does not exist in the document.");
                elements.Remove(id.IntegerValue);
                PendingDeleted.Add(e); deleted.Add(id);
                // connectors of the deleted element let go of their partners
                foreach (ConnectorManager cm in new[] { (e as MEPCurve)?.ConnectorManager, (e as FamilyInstance)?.MEPModel?.ConnectorManager })
                    if (cm != null) foreach (Connector c in cm.List) foreach (Connector other in c.Links.ToList()) other.Links.Remove(c);
                // hosted and dependent elements go with their owner
                foreach (Element dep in elements.Values.Where(x => (x as FamilyInstance)?.Host == e || (x is FamilySymbol fs && fs.FamilyId == id)).ToList())
                    deleted.AddRange(Delete(dep.Id));
            }
            return deleted;
        }

        /// <summary>
        /// This does nothing in this stub, whereas Revit recomputes the model's geometry and
        /// parameters.
        /// </summary>
        public void Regenerate() { }
        public void Dispose() { }

        /// <summary>Ends the open transaction: commit keeps its changes in the log, rollback undoes its creations and deletions.</summary>
        internal void EndTransaction(bool commit)
        {
            Autodesk.Revit.DB.Events.DocumentChangedEventArgs changed = null;
            if (commit)
            {
                changed = new Autodesk.Revit.DB.Events.DocumentChangedEventArgs(this);
                Created.AddRange(PendingCreated.Where(e => Contains(e.Id)).Select(e => e.Id));
                Modified.AddRange(PendingModified.Where(id => Contains(id) && !Modified.Contains(id) && !Created.Contains(id)));
                Deleted.AddRange(PendingDeleted.Where(e => !PendingCreated.Contains(e)).Select(e => e.Id).Where(id => !Created.Remove(id)));
                Modified.RemoveAll(id => !Contains(id));
            }
            else
            {
                // Property changes made inside the transaction and connector links dropped by
                // Delete are not undone, unlike in Revit, where rollback undoes every change.
                foreach (Element e in PendingCreated) elements.Remove(e.Id.IntegerValue);
                foreach (Element e in PendingDeleted) elements[e.Id.IntegerValue] = e;
            }
            PendingCreated.Clear(); PendingDeleted.Clear(); PendingModified.Clear();
            OpenTransaction = null;
            if (changed != null) Application?.RaiseDocumentChanged(changed);
        }
    }
}
