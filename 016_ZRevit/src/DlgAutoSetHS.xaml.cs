/*
 * Declares the Revit context for the WPF auto-hanger dialog: the active UI document, its database
 * document, the Revit application and a pipe classifier.
 */
using System.Windows;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.Exceptions;
using Autodesk.Revit.UI;
using CommonHelper;
using static Z_Revit_支架.PipeClassify;
using Application = Autodesk.Revit.ApplicationServices.Application;

namespace Z_Revit_支架
{
    /// <summary>
    ///     Interaction logic for DlgAutoSetHS.xaml
    /// </summary>
    public partial class DlgAutoSetHS : Window
    {
        private UIDocument m_uiDoc;
        private Document m_doc;
        /// <summary>
        /// This is the Revit application type through the alias, not the WPF or WinForms
        /// Application that the other usings also bring in.
        /// </summary>
        private Application m_app;
        private PipeClassify m_pipeClassify;
    }
}
