// Stand-in for the Revit host program: runs one add-in command, found through the add-in's .addin manifest, on a model file.
//
//   mono RevitHost.exe <manifest.addin> <model.txt> [<picks.txt>] [<FullClassName or Text of the command>]
//
// The manifest is Revit's: <RevitAddIns><AddIn Type="Command"><Assembly>X.dll</Assembly><FullClassName>N.C</FullClassName>...
// The assembly path is taken relative to the manifest's folder; the add-in's own dependencies are loaded from that folder.
// Without a command name the first Command of the manifest runs (an Application entry gets OnStartup/OnShutdown).
// The model and picks formats are described at the top of ModelFile.cs (and in README).
// Prints the command's Result and message, then what it created, changed and deleted.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace RevitHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: RevitHost <manifest.addin> <model.txt> [<picks.txt>] [<command FullClassName or Text>]");
                return 2;
            }
            string picks = args.Length > 2 && File.Exists(args[2]) ? args[2] : null;
            string command = args.Skip(2).FirstOrDefault(a => a != picks);
            UIApplication uiapp = Open(args[1], picks);
            Result result = Run(args[0], command, uiapp, out string message);
            Report(uiapp.ActiveUIDocument.Document, result, message);
            return result == Result.Failed ? 1 : 0;
        }

        /// <summary>A session with the model open as the active document and the picks (may be null) handed to its selection.</summary>
        public static UIApplication Open(string modelPath, string picksPath)
        {
            UIApplication uiapp = new UIApplication(new Autodesk.Revit.ApplicationServices.Application());
            UIDocument uidoc = uiapp.Activate(ModelFile.Load(modelPath, uiapp.Application));
            if (picksPath != null) ModelFile.LoadPicks(picksPath, uidoc);
            return uiapp;
        }

        /// <summary>Finds the entry in the manifest, loads its assembly, creates the class and runs it as Revit would.</summary>
        public static Result Run(string manifestPath, string command, UIApplication uiapp, out string message)
        {
            message = "";
            string folder = Path.GetDirectoryName(Path.GetFullPath(manifestPath));
            XElement addIn = XDocument.Load(manifestPath).Root.Elements("AddIn")
                .FirstOrDefault(a => command == null ? (string)a.Attribute("Type") == "Command" : (string)a.Element("FullClassName") == command || (string)a.Element("Text") == command)
                ?? throw new ArgumentException("no such add-in in " + manifestPath + ": " + (command ?? "(a Command)"));
            string assemblyPath = Path.Combine(folder, ((string)addIn.Element("Assembly")).Replace('\\', '/'));
            ResolveFrom(Path.GetDirectoryName(assemblyPath));
            Assembly assembly = Assembly.LoadFrom(assemblyPath);
            string className = (string)addIn.Element("FullClassName");
            Type type = assembly.GetType(className, true);
            Console.WriteLine("[RevitHost] " + addIn.Attribute("Type")?.Value + " " + className + " from " + Path.GetFileName(assemblyPath));
            object instance = Activator.CreateInstance(type);
            if (instance is IExternalApplication app)
            {
                UIControlledApplication controlled = new UIControlledApplication(uiapp);
                Result started = app.OnStartup(controlled);
                Console.WriteLine("[RevitHost] OnStartup: " + started);
                Console.WriteLine("[RevitHost] OnShutdown: " + app.OnShutdown(controlled));
                return started;
            }
            return Execute((IExternalCommand)instance, uiapp, out message);
        }

        /// <summary>Calls the command's Execute as Revit does: an exception or a cancelled pick ends it, a transaction left open is rolled back.</summary>
        public static Result Execute(IExternalCommand cmd, UIApplication uiapp, out string message)
        {
            message = "";
            Type type = cmd.GetType();
            string className = type.FullName;
            Document doc = uiapp.ActiveUIDocument.Document;
            // a command marked Automatic runs inside a transaction the host opens, as Revit did
            TransactionAttribute mode = type.GetCustomAttribute<TransactionAttribute>();
            Transaction auto = mode != null && mode.Mode == TransactionMode.Automatic ? new Transaction(doc, className) : null;
            auto?.Start();
            Result result;
            ElementSet elements = new ElementSet();
            try
            {
                result = cmd.Execute(new ExternalCommandData(uiapp), ref message, elements);
            }
            catch (Autodesk.Revit.Exceptions.OperationCanceledException)
            {
                result = Result.Cancelled;
            }
            catch (Exception ex)
            {
                message = ex.GetType().Name + ": " + ex.Message;
                result = Result.Failed;
            }
            if (auto != null && auto.GetStatus() == TransactionStatus.Started)
            {
                if (result == Result.Succeeded) auto.Commit(); else auto.RollBack();
            }
            else if (doc.OpenTransaction != null)
            {
                Console.WriteLine("[RevitHost] a transaction was left open: rolled back");
                doc.EndTransaction(false);
            }
            foreach (Element e in elements) Console.WriteLine("[RevitHost] highlighted: " + Describe(e));
            return result;
        }

        /// <summary>Loads the add-in's dependencies from its own folder.</summary>
        private static void ResolveFrom(string folder)
        {
            AppDomain.CurrentDomain.AssemblyResolve += (s, e) =>
            {
                string name = new AssemblyName(e.Name).Name;
                Assembly loaded = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == name);
                if (loaded != null) return loaded;
                foreach (string ext in new[] { ".dll", ".exe" })
                {
                    string path = Path.Combine(folder, name + ext);
                    if (File.Exists(path)) return Assembly.LoadFrom(path);
                }
                return null;
            };
        }

        public static void Report(Document doc, Result result, string message)
        {
            Console.WriteLine("Result: " + result + (string.IsNullOrEmpty(message) ? "" : " (" + message + ")"));
            foreach (ElementId id in doc.Created) Console.WriteLine("created: " + Describe(doc.GetElement(id)));
            foreach (ElementId id in doc.Modified) Console.WriteLine("changed: " + Describe(doc.GetElement(id)));
            foreach (ElementId id in doc.Deleted) Console.WriteLine("deleted: " + id);
            if (doc.Created.Count + doc.Modified.Count + doc.Deleted.Count == 0) Console.WriteLine("no change");
        }

        public static string Describe(Element e)
        {
            string s = e.Id + " " + e.GetType().Name + (e.Category != null ? " [" + e.Category.Name + "]" : "") + (string.IsNullOrEmpty(e.Name) ? "" : " \"" + e.Name + "\"");
            if (e.Location is LocationPoint lp) s += " at " + lp.Point;
            if (e.Location is LocationCurve lc) s += " " + (lc.Curve.IsBound ? lc.Curve.GetEndPoint(0) + " - " + lc.Curve.GetEndPoint(1) : "unbound");
            if (e is CurveElement ce && ce.LineStyle != null) s += " style \"" + ce.LineStyle.Name + "\"";
            IEnumerable<Parameter> ps = e.ParameterList;
            if (ps.Any()) s += " {" + string.Join("; ", ps.Select(p => p.ToString())) + "}";
            if (e.Entities.Count > 0) s += " entities: " + string.Join(", ", e.Entities.Values.Select(en => en.Schema.SchemaName));
            return s;
        }
    }
}
