// Stand-in for Revit's Autodesk.Revit.UI.TaskDialog: prints the dialog; the answer is the next one the host was given, else the first button.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.UI
{
    public partial class TaskDialog
    {
        /// <summary>Answers the host was given (picks file lines "answer Yes"), used in order.</summary>
        internal static readonly Queue<TaskDialogResult> Answers = new Queue<TaskDialogResult>();

        public static TaskDialogResult Show(string title, string mainInstruction) => Print(title, mainInstruction, TaskDialogCommonButtons.Close);
        public static TaskDialogResult Show(string title, string mainInstruction, TaskDialogCommonButtons buttons) => Print(title, mainInstruction, buttons);

        private static TaskDialogResult Print(string title, string text, TaskDialogCommonButtons buttons)
        {
            TaskDialogResult answer = Answers.Count > 0 ? Answers.Dequeue()
                : buttons.HasFlag(TaskDialogCommonButtons.Ok) ? TaskDialogResult.Ok : buttons.HasFlag(TaskDialogCommonButtons.Yes) ? TaskDialogResult.Yes : TaskDialogResult.Close;
            Console.WriteLine("[TaskDialog] " + title + ": " + text + " -> " + answer);
            return answer;
        }
    }
}
