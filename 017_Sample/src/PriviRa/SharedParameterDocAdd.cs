/*
 * Binds a shared parameter to a document as an instance parameter for a set of categories, working
 * through the Revit application's current shared parameter file. AssignSharedParameterToPipe looks
 * up the named group in that file and then the named definition in the group. When the group is
 * missing, it creates the group and a text definition. It scans the document's existing bindings
 * and inserts a new instance binding under the given parameter group only when no bound definition
 * already has the same name. Dialogs report each stage to the user, and the insert changes the
 * document, so it has to run inside an open transaction.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.ApplicationServices;
using BriveTro;
using System.IO;
using Autodesk.Revit.DB.Architecture;
using System.Windows;
using MessageBox =System.Windows.Forms.MessageBox;
using System.Windows.Forms;

namespace PriviRa
{
    /// <summary>
    /// 添加共享参数到文档中
    /// </summary>
    public class SharedParameterDocAdd
    {
        /// <summary>
        /// 临时文件路径
        /// </summary>
        private static string tempSharedParamsPath = "";

        /// <summary>
        /// 旧共享文件名
        /// </summary>
        private static string sharedParamsFileNameOrigin = "";

        /// <summary>
        /// 添加管段共享参数到文档中
        /// </summary>
        /// <param name="catSet">类别</param>
        /// <param name="doc">文档</param>
        /// <param name="paramName">参数名称</param>
        /// <param name="bipg">参数组</param>
        /// <param name="defGroupName">定义组</param>
        /// <returns>添加状态</returns>
        public static bool AssignSharedParameterToPipe(CategorySet catSet, Document doc, string paramName, BuiltInParameterGroup bipg, string defGroupName)
        {
            // This opens whichever file the application currently points to. If nothing can be
            // opened, only the missing-file message is shown and no binding is touched.
            DefinitionFile sharedParamsFile = GetSharedParamsFile(doc.Application);//共享文件
            DefinitionGroup defGroup = sharedParamsFile == null ? null : GetSharedParamsGroup(sharedParamsFile, defGroupName);//参数组,假如是文件里没有那么返回null




            bool isThisDocumentExist = false; //该文档是否已存在共享参数

            if (sharedParamsFile == null)
            {
                MessageBox.Show("共享文件不存在");
            }
            else
            {
                BindingMap bindingMap = doc.ParameterBindings;
                if (defGroup != null)
                {
                    MessageBox.Show("共享参数定义组存在");
                    //如果文件里已经有该参数，那么返回；否则返回null
                    Definition def = GetSharedParamsDefinition(defGroup, paramName);//参数定义  

                    // If the group exists but holds no definition named paramName, this branch
                    // ends without creating or binding anything.
                    if (def != null)
                    {

                        MessageBox.Show("已找到共享参数定义");
                        // Bindings are matched by definition name only. A different definition
                        // with the same name, for example a project parameter also called
                        // paramName, therefore counts as already present and blocks the insert.
                        DefinitionBindingMapIterator iterator = bindingMap.ForwardIterator();
                        //迭代器，可以指向某一个
                        while (iterator.MoveNext() == true)
                        {

                            Definition tmpDef = iterator.Key;
                            if (tmpDef == null)
                            {
                                TaskDialog.Show("", "绑定集为空");
                            }
                            if (tmpDef.Name == def.Name)
                            {

                                MessageBox.Show("已存在该参数");

                                isThisDocumentExist = true;
                                break;
                            }
                        }
                        if (isThisDocumentExist == false)
                        {



                            try
                            {
                                // One instance binding covers every category in catSet, and bipg
                                // decides the group the parameter appears under in element
                                // properties.
                                InstanceBinding sharedParamsBinding =
                                    doc.Application.Create.NewInstanceBinding(catSet); //参数绑定		
                                doc.ParameterBindings.Insert(def, sharedParamsBinding, bipg);//加入到文档
                            }
                            catch
                            {
                                // A failed insert is shown to the user and not rethrown, so the
                                // method carries on and returns normally.
                                TaskDialog.Show("提示", "请检查[defaultDocType]字段值是否正确");
                            }
                        }
                    }
                }
                else//新建一个参数组
                {
                    TaskDialog.Show("提示", "共享参数定义组不存在");

                    // Creating the group writes it into the shared parameter file. A newly created
                    // group holds no definitions, so the parameter is created in it (as text).
                    defGroup = sharedParamsFile.Groups.Create(defGroupName);//create只是相当于创建一个列表框

                    // A definition created here is always of text type, while a definition found
                    // in the existing-group branch keeps whatever type it already has.
                    Definition def = defGroup.Definitions.Create(new ExternalDefinitionCreationOptions(paramName, ParameterType.Text));//参数定义
                    if (def != null)
                    {
                        DefinitionBindingMapIterator iterator = bindingMap.ForwardIterator();
                        // The same name scan is repeated here because the definition is new to the
                        // shared parameter file, but a parameter with that name may already be
                        // bound in the document.
                        while (iterator.MoveNext() == true)
                        {
                            Definition tmpDef = iterator.Key;
                            if (tmpDef.Name == def.Name)
                            {
                                isThisDocumentExist = true;
                                break;
                            }
                        }
                        if (isThisDocumentExist == false)
                        {
                            InstanceBinding sharedParamsBinding = doc.Application.Create.NewInstanceBinding(catSet);//参数绑定					

                                try
                                {
                                doc.ParameterBindings.Insert(def, sharedParamsBinding, bipg);
                                }
                                catch
                                {
                                    TaskDialog.Show("提示", "请检查[defaultDocType]字段值是否正确");
                                }


                        }
                    }


                }
            }

            return false;
        }

        /// <summary>
        /// 获取共享参数文件
        /// </summary>
        /// <param name="app">Revit应用程序</param>
        /// <returns>共享参数文件</returns>
        public static DefinitionFile GetSharedParamsFile(Autodesk.Revit.ApplicationServices.Application app)
        {
            return app.OpenSharedParameterFile();
        }

        /// <summary>
        /// 获取共享参数文件
        /// </summary>
        /// <param name="app">Revit应用程序</param>
        /// <param name="fileName">文件名称及位置</param>
        /// <returns>共享参数文件</returns>
        public static DefinitionFile GetSharedParamsFile(Autodesk.Revit.ApplicationServices.Application app, string fileName)
        {
            // SharedParametersFilename is an application-wide setting. Later calls to the
            // one-argument overload, including the one in AssignSharedParameterToPipe, therefore
            // open this file as well.
            app.SharedParametersFilename = fileName;
            return app.OpenSharedParameterFile();
        }

        /// <summary>
        /// 获取共享参数定义组
        /// </summary>
        /// <param name="sharedParametersFile">共享参数文件</param>
        /// <param name="groupName">组名</param>
        /// <returns>共享参数定义组</returns>
        public static DefinitionGroup GetSharedParamsGroup(DefinitionFile sharedParametersFile, string groupName)
        {
            // The lookup is by exact group name. Callers must check for null, as
            // AssignSharedParameterToPipe does before creating a group.
            return sharedParametersFile.Groups.get_Item(groupName);
        }

        /// <summary>
        /// 获取共享参数定义
        /// </summary>
        /// <param name="defGroup">共享参数定义组</param>
        /// <param name="defName">共享参数定义名</param>
        /// <returns>共享参数定义</returns>
        public static Definition GetSharedParamsDefinition(DefinitionGroup defGroup, string defName)
        {
            // The lookup is by exact definition name inside the one group given. A definition of
            // that name in another group is not found.
            return defGroup.Definitions.get_Item(defName);
        }
    }
}
