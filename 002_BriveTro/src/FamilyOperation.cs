/*
 * Finds a family type (FamilySymbol) in the Revit document by category name and family name, loads
 * the family from the file at path when the scan does not stop on that family, and activates the
 * chosen type. Both methods follow the same order: scan every FamilySymbol, call
 * Document.LoadFamily(path) if needed, then scan again so that newly loaded types are found.
 * FamilyLoad works inside whatever transaction the caller has open. FamilyLoad_16 opens, commits
 * or rolls back its own transaction and also picks a type by its name.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace BriveTro
{
    /// <summary>
    /// 族实体的添加方法
    /// </summary>
    public static class FamilyOperation
    {
        
        /// <summary>
        /// Returns the FamilySymbol that the second scan ends on and activates it. It returns null
        /// only when LoadFamily reports failure. Categories are matched by Category.Name and
        /// families by Family.Name, both by exact string equality. No transaction is opened here,
        /// so LoadFamily and Activate depend on one the caller has already started.
        /// </summary>
        public static FamilySymbol FamilyLoad(this Document doc, string path, string familyName, string familyCatetory)
        {
            FamilySymbol familySymbol = null;
            FamilySymbol desiredfamilySymbol = null;

            FilteredElementCollector collector = new FilteredElementCollector(doc);
            ICollection<Element> elements = collector.OfClass(typeof(FamilySymbol)).ToElements();
            // familySymbol is reassigned on every pass. After the loop it holds the matching
            // symbol if break ran, and otherwise the last symbol enumerated.
            foreach (Element element in elements)
            {
                familySymbol = element as FamilySymbol;
                if (null != familySymbol.Category)
                {
                    if (familyCatetory == familySymbol.Category.Name)
                    {
                        if (familySymbol.Family.Name == familyName)
                        {
                            // Walks every type of the matched family, leaving desiredfamilySymbol
                            // on the last one the iterator yields; the value returned is still
                            // familySymbol.
                            FamilySymbolSetIterator familySymbolIterator = familySymbol.Family.Symbols.ForwardIterator();
                            desiredfamilySymbol = null;
                            while (familySymbolIterator.MoveNext())
                            {
                               desiredfamilySymbol = familySymbolIterator.Current as FamilySymbol;

                            }
                            break;
                        }
                    }
                }
            }

             // A family name that differs here means the scan did not break on the wanted family,
             // so the family at path is loaded. If LoadFamily returns false, the method ends with
             // null.
             if (familyName != familySymbol.Family.Name)
             {
                if (!doc.LoadFamily(path))
                {
                    return null;
                }
            }

              // A fresh collector is built because the element list from the first scan was
              // gathered before LoadFamily added the new family's types.
              FilteredElementCollector collector1 = new FilteredElementCollector(doc);
              ICollection<Element> elements1= collector1.OfClass(typeof(FamilySymbol)).ToElements();
           
            foreach (Element element in elements1)
            {
                familySymbol = element as FamilySymbol;
                if (null != familySymbol.Category)
                {
                    if (familyCatetory == familySymbol.Category.Name)
                    {
                        if (familySymbol.Family.Name == familyName)
                        {
                            FamilySymbolSetIterator familySymbolIterator  = familySymbol.Family.Symbols.ForwardIterator();
                            desiredfamilySymbol = null;
                            while (familySymbolIterator.MoveNext())
                            {
                                desiredfamilySymbol = familySymbolIterator.Current as FamilySymbol;
                            }
                            break;
                        }
                    }
                }
            }
       
      
             // Activate makes the type usable for placing instances. Like LoadFamily, it changes
             // the document.
             familySymbol.Activate();

            return familySymbol;
        }

        /// <summary>
        /// Runs the same search as FamilyLoad, but within the matched family it picks the type
        /// whose Name equals familySymbolName. If no type has that name, familySymbol stays the
        /// symbol that the category and family scan stopped on.
        /// </summary>
        public static FamilySymbol FamilyLoad_16(this Document doc, string path, string familyName, string familyCategory, string familySymbolName)
        {
            // This method owns the transaction. The scan, the load and Activate commit together,
            // or roll back together on a LoadFamily failure or any exception.
            Transaction transaction = new Transaction(doc, "载入并创建族");

            string str = null;
            FamilySymbol familySymbol = null;
         
            try
            {
                transaction.Start();
                FilteredElementCollector collector = new FilteredElementCollector(doc);
                ICollection<Element> elements = collector.OfClass(typeof(FamilySymbol)).ToElements();
                foreach (Element element in elements)
                {
                    familySymbol = element as FamilySymbol;
                    if (null != familySymbol.Category)
                    {
                        if (familyCategory == familySymbol.Category.Name)
                        {
                            if (familySymbol.Family.Name == familyName)
                            {
                                // GetFamilySymbolIds gives every type id of the family. Each id is
                                // resolved with GetElement and compared by Name.
                                ISet<ElementId> familySymbolIds = familySymbol.Family.GetFamilySymbolIds();
                                FamilySymbol familySType = null;
                                foreach (ElementId familySymbolId in familySymbolIds)
                                {
                                    familySType = doc.GetElement(familySymbolId) as FamilySymbol;
                                    if (familySType.Name == familySymbolName)
                                    {
                                        familySymbol = familySType;
                                    }
                                }
                                
                                break;
                            }
                        }
                    }
                }

                if (familyName != familySymbol.Family.Name)
                {
                    if (!doc.LoadFamily(path))
                    {
                        // Rolls back before the early return so the transaction is not left open.
                        transaction.RollBack();
                        return null;
                    }
                }

                FilteredElementCollector collector1 = new FilteredElementCollector(doc);
                ICollection<Element> elements1 = collector1.OfClass(typeof(FamilySymbol)).ToElements();

                foreach (Element element in elements1)
                {
                    familySymbol = element as FamilySymbol;
                    if (null != familySymbol.Category)
                    {
                        if (familyCategory == familySymbol.Category.Name)
                        {
                            if (familySymbol.Family.Name == familyName)
                            {
                                ISet<ElementId> familySymbolIds = familySymbol.Family.GetFamilySymbolIds();
                                FamilySymbol familySType = null;
                                foreach (ElementId familySymbolId in familySymbolIds)
                                {
                                    familySType = doc.GetElement(familySymbolId) as FamilySymbol;
                                    str = str + familySType.Name + Environment.NewLine;
                                    if (familySType.Name == familySymbolName)
                                    {
                                        familySymbol = familySType;
                                    }
                      
                                }
                                break;
                            }
                        }
                    }
                }
                // Activation happens inside this method's transaction, just before Commit.
                familySymbol.Activate();

                transaction.Commit();
            }
            catch (Exception e)
            {
                // Any exception is shown in full in a TaskDialog. The transaction is then rolled
                // back, and the method returns null.
                TaskDialog.Show("revit", e.ToString());
                transaction.RollBack();
                familySymbol = null;
            }
            return familySymbol;
        } 
        
    }
}
