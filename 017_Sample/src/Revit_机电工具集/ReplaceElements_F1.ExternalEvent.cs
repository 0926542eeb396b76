/*
 * Carries the window's requests into Revit's API context. The handler reads the open form through
 * the static instance, takes the request held by the form's event helper, and calls the matching
 * form method with the UIApplication. Only the family replacement runs inside a transaction, which
 * is opened and committed here. The two selections and the search run without one, and None does
 * nothing.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace Revit_机电工具集
{
    public partial class ReplaceElements_F1
    {
        /// <summary>What a click asks the external event to do.</summary>
        public enum RequestId
        {
            None,
            SelectTobereplaced,
            SelectTobereplacedwith,
            SearchTobereplaced,
            SeplaceFamily
        }

        /// <summary>
        /// Runs the open window's request in Revit's API context; the model changes go in one
        /// transaction.
        /// </summary>
        public class eventHandle : IExternalEventHandler
        {
            public void Execute(UIApplication app)
            {
                ReplaceElements_F1 form = instance;
                // With no open form, or no helper, there is no request to read, so the event
                // returns without changing anything.
                if (form == null || form._eventHelper == null)
                    return;
                switch (form._eventHelper.Request.Take())
                {
                    case RequestId.SelectTobereplaced:
                        form.SelectTobereplaced(app);
                        break;
                    case RequestId.SelectTobereplacedwith:
                        form.SelectTobereplacedwith(app);
                        break;
                    case RequestId.SearchTobereplaced:
                        form.SearchTobereplaced(app);
                        break;
                    case RequestId.SeplaceFamily:
                        // The transaction is started before ReplaceFamily and committed after it,
                        // so all of the replacement's changes are saved as one undo step named
                        // 替换构件.
                        Transaction t = new Transaction(app.ActiveUIDocument.Document, "替换构件");
                        t.Start();
                        form.ReplaceFamily(app);
                        t.Commit();
                        break;
                }
            }

            public string GetName()
            {
                return "替换构件";
            }
        }
    }
}
