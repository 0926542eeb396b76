// Stand-in for Revit's Autodesk.Revit.UI.Selection.Selection: picks answer from the list the host was given, in order; none left means the user cancelled.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI.Selection
{
    public partial class Selection
    {
        private readonly Document document;
        private List<ElementId> selected = new List<ElementId>();
        internal readonly Queue<Pick> Picks = new Queue<Pick>();

        internal Selection(Document document) { this.document = document; }

        public ICollection<ElementId> GetElementIds() => selected.ToList();
        public void SetElementIds(ICollection<ElementId> elementIds) => selected = elementIds.ToList();

        public ElementSet Elements { get { ElementSet s = new ElementSet(); foreach (ElementId id in selected) s.Insert(document.GetElement(id)); return s; } }

        public Reference PickObject(ObjectType objectType, string statusPrompt) => PickObject(objectType, null, statusPrompt);
        public Reference PickObject(ObjectType objectType, ISelectionFilter selectionFilter) => PickObject(objectType, selectionFilter, "");

        public Reference PickObject(ObjectType objectType, ISelectionFilter selectionFilter, string statusPrompt)
        {
            Reference r = Next(selectionFilter, statusPrompt, false);
            if (r == null) throw new Autodesk.Revit.Exceptions.OperationCanceledException("The user aborted the pick operation.");
            return r;
        }

        public IList<Reference> PickObjects(ObjectType objectType, string statusPrompt) => PickObjects(objectType, null, statusPrompt);
        public IList<Reference> PickObjects(ObjectType objectType, ISelectionFilter selectionFilter) => PickObjects(objectType, selectionFilter, "");

        /// <summary>Takes picks up to an "end" line (or the end of the list).</summary>
        public IList<Reference> PickObjects(ObjectType objectType, ISelectionFilter selectionFilter, string statusPrompt)
        {
            List<Reference> refs = new List<Reference>();
            Reference r;
            while ((r = Next(selectionFilter, statusPrompt, true)) != null) refs.Add(r);
            return refs;
        }

        public XYZ PickPoint(string statusPrompt)
        {
            Console.WriteLine("[Pick] " + statusPrompt);
            Pick p = Picks.Count > 0 ? Picks.Dequeue() : null;
            if (p == null || p.Cancel || p.End || p.Point == null) throw new Autodesk.Revit.Exceptions.OperationCanceledException("The user aborted the pick operation.");
            return p.Point;
        }

        /// <summary>The next pick the filter accepts (refused ones are skipped, as the user could not pick them); null at an end, a cancel or no picks left.</summary>
        private Reference Next(ISelectionFilter filter, string prompt, bool multiple)
        {
            Console.WriteLine("[Pick] " + prompt);
            while (Picks.Count > 0)
            {
                Pick p = Picks.Dequeue();
                if (p.Cancel) { if (multiple) throw new Autodesk.Revit.Exceptions.OperationCanceledException("The user aborted the pick operation."); return null; }
                if (p.End) return null;
                Element e = document.GetElement(p.Id);
                if (e == null) continue;
                Reference r = new Reference(e.Id, p.Point ?? (e.Location as LocationPoint)?.Point) { LinkedElementId = p.LinkedId };
                if (filter != null && !filter.AllowElement(e)) { Console.WriteLine("[Pick] element " + e.Id + " refused by the filter"); continue; }
                // a pick in a linked model: AllowElement is offered the link instance, AllowReference the reference naming the linked element
                if (filter != null && r.LinkedElementId != ElementId.InvalidElementId && !filter.AllowReference(r, r.GlobalPoint)) { Console.WriteLine("[Pick] linked element " + r.LinkedElementId + " refused by the filter"); continue; }
                return r;
            }
            return null;
        }
    }
}
