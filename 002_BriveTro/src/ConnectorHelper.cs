/*
 * Finds which Revit MEP connectors are joined and walks runs of connected pipes, ducts and
 * fittings to gather their elements. ReturnConnectedCon crosses from a connector to the one
 * touching it at the same origin, and ReturnBackCons turns that connector into the other ends of
 * its owner. The connector-based Recursion overloads alternate these two steps to fill a shared
 * element list, while the element-based overload walks the same graph from an element and fills an
 * id list. Each walk relies on the caller's list to avoid re-entering elements, so that list must
 * persist across the recursive calls.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace BriveTro {
    public static class ConnectorHelper {
        /// <summary>
        /// Returns null and leaves cons null when con is unconnected. Otherwise cons gets every
        /// ref, including refs at other origins, and the result is the last connected ref at con's
        /// origin, or null if none matches.
        /// </summary>
        public static Connector ReturnConnectedCon(this Connector con, out List<Connector> cons) {
            cons = null;
            List<Connector> conList = new List<Connector>();
            Connector conR = null;
            if (!con.IsConnected) return null;
            ConnectorSetIterator iterator = con.AllRefs.ForwardIterator();
            iterator.Reset();
            while (iterator.MoveNext()) {
                Connector target = iterator.Current as Connector;
                conList.Add(target);
                if (target.IsConnected && target.Origin.IsAlmostEqualTo(con.Origin)) conR = target;
            }
            cons = conList;
            return conR;
        }
        /// <summary>
        /// Like the overload above, but only End and Curve connectors count on both sides. A
        /// connector of any other type yields null, and a returned match is always End or Curve.
        /// </summary>
        public static Connector ReturnConnectedCon(this Connector con) {
            List<Connector> conList = new List<Connector>();
            Connector conR = null;
            if (con.ConnectorType != ConnectorType.End && con.ConnectorType != ConnectorType.Curve) return null;
            if (!con.IsConnected) return null;
            ConnectorSetIterator iterator = con.AllRefs.ForwardIterator();
            iterator.Reset();
            while (iterator.MoveNext()) {
                Connector target = iterator.Current as Connector;
                // Refs that are not end or curve connectors are skipped, and the scan goes on
                // with the next ref.
                if (target.ConnectorType != ConnectorType.End && target.ConnectorType != ConnectorType.Curve) continue;
                // Later matches overwrite earlier ones, so when several refs share the origin, the
                // last in iteration order wins.
                if (target.IsConnected && target.Origin.IsAlmostEqualTo(con.Origin)) conR = target;
            }
            return conR;
        }
        /// <summary>
        /// Collects the owner's End and Curve connectors whose origin differs from con's, which are
        /// the ends leading away from con. For a two-ended pipe this is its one other end, and for
        /// a tee it is the two other branches.
        /// </summary>
        public static List<Connector> ReturnBackCons(this Connector con) {
            List<Connector> conR = new List<Connector>();
            if (con.Owner as MEPCurve != null) {
                var iterator = (con.Owner as MEPCurve).ConnectorManager.Connectors.ForwardIterator();
                while (iterator.MoveNext()) {
                    var target = iterator.Current as Connector;
                    // Matching is by origin, not identity, so any other connector at con's point
                    // is dropped too.
                    if ((target.ConnectorType.Equals(ConnectorType.End) || target.ConnectorType.Equals(ConnectorType.Curve)) && !target.Origin.IsAlmostEqualTo(con.Origin))
                        conR.Add(target);
                }
            } else {
                var iterator = (con.Owner as FamilyInstance).MEPModel.ConnectorManager.Connectors.ForwardIterator();
                while (iterator.MoveNext()) {
                    var target = iterator.Current as Connector;
                    if ((target.ConnectorType.Equals(ConnectorType.End) || target.ConnectorType.Equals(ConnectorType.Curve)) && !target.Origin.IsAlmostEqualTo(con.Origin))
                        conR.Add(target);
                }
            }
            return conR;
        }

        /// <summary>
        /// Copies the set in iteration order; an empty set gives an empty list.
        /// </summary>
        public static List<Connector> ToList(this ConnectorSet set) {
            List<Connector> conList = new List<Connector>();
            ConnectorSetIterator iterator = set.ForwardIterator();
            iterator.Reset();
            while (iterator.MoveNext()) {
                Connector target = iterator.Current as Connector;
                conList.Add(target);
            }
            return conList;
        }

        #region 递归
        /// <summary>
        /// Adds the connector's owner, crosses to the joined connector, then recurses from each far
        /// end when the element crossed into was not in the list before the crossing, so each
        /// element is entered once and every branch of a fitting is walked. An unconnected
        /// connector only adds its owner.
        /// </summary>
        public static void Recursion(Connector con, ref IList<Element> list) {
            List<Connector> conR = null;
            if (con.IsConnected) {
                if (!list.Contains(con.Owner)) list.Add(con.Owner);
                // If no joined End or Curve connector is found, the null-conditional chain yields
                // an empty list and the walk stops here.
                conR = ReturnConnectedCon(con)?.ReturnBackCons() ?? new List<Connector>();
            } else {
                if (!list.Contains(con.Owner)) list.Add(con.Owner);
                return;
            }
            // Example: a pipe end joined to a one-connector cap gives an empty conR, so the cap
            // itself is never added, because owners are added only when a call starts from one of
            // their connectors.
            if (conR.Count < 1) { return; } else {
                // The ids are taken once before the loop, so elements added by earlier calls in
                // this loop are missing from walked. The Contains check on list keeps those
                // elements from being added twice.
                var walked = list.ToIdList();
                foreach (var item in conR) {
                    if (!walked.Contains(item.Owner.Id))
                        Recursion(item, ref list);
                }
            }
        }
        /// <summary>
        /// Same walk as above, and it also skips far ends owned by con1's owner, so con1 marks the
        /// element the walk must not re-enter.
        /// </summary>
        public static void Recursion(Connector con, ref Connector con1, ref IList<Element> list) {
            List<Connector> conR = new List<Connector>();
            if (con.IsConnected) {
                if (!list.Contains(con.Owner)) list.Add(con.Owner);
                conR = ReturnConnectedCon(con)?.ReturnBackCons() ?? new List<Connector>();
            } else {
                if (!list.Contains(con.Owner)) list.Add(con.Owner);
                return;
            }
            if (conR.Count < 1) { return; } else {
                var walked = list.ToIdList();
                foreach (var item in conR) {
                    // con1 is never reassigned, so every nested call compares against the same
                    // owner.
                    if (item.Owner.Id != con1.Owner.Id && !walked.Contains(item.Owner.Id))
                        Recursion(item, ref con1, ref list);
                }
            }
        }


        /// <summary>
        /// The element's id is added before its neighbours are visited, which stops a loop of
        /// connected elements from recursing forever.
        /// </summary>
        public static void Recursion(Element ele, ref IList<ElementId> eleList) {
            ConnectorManager cm = null;
            eleList.Add(ele.Id);
            if (ele is MEPCurve) {
                cm = (ele as MEPCurve).ConnectorManager;
            } else if (ele is FamilyInstance) {
                var mm = (ele as FamilyInstance).MEPModel;
                if (mm != null) {
                    cm = mm.ConnectorManager;
                }
            }
            // An element without a connector manager, such as a family instance with a null
            // MEPModel, ends its branch after being listed.
            if (null == cm) {
                return;
            }
            System.Collections.IEnumerator enu = cm.Connectors.GetEnumerator();
            while (enu.MoveNext()) {
                Connector con = enu.Current as Connector;
                if (!con.IsConnected) continue;
                if (con.ConnectorType == ConnectorType.End || con.ConnectorType == ConnectorType.Curve) {
                    Connector conConed = ConnectorHelper.ReturnConnectedCon(con);
                    if (conConed == null) continue;
                    Element connectedElement = null;
                    // Only End and Curve connectors on both sides extend the walk.
                    if (conConed.ConnectorType == ConnectorType.End || conConed.ConnectorType == ConnectorType.Curve) {
                        var tp = conConed.Origin;
                        connectedElement = conConed.Owner;
                    } else continue;
                    if (!eleList.Contains(connectedElement.Id)) {
                        Recursion(connectedElement, ref eleList);
                    } else continue;
                } else continue;
            }
        }
        #endregion
        /// <summary>
        /// 元素集合转成Id集合
        /// </summary>
        /// <param name="eleList"></param>
        /// <returns></returns>
        public static List<ElementId> ToIdList(this IList<Element> eleList) {
            List<ElementId> list = new List<ElementId>();
            foreach (var item in eleList) {
                list.Add(item.Id);
            }
            return list;
        }
        public static IEnumerable<T> AsQuery<T>(this T t) where T : ConnectorSet, new() {
            IEnumerable<T> q = new List<T>();
            return q;
        }

    }
}
