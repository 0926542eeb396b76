/*
 * A failures preprocessor that returns one fixed FailureProcessingResult on every call without
 * looking at the failures; the parameterless constructor leaves that result at the enum's default
 * value.
 */
using Autodesk.Revit.DB;
using System.Windows.Forms;

namespace MepProjects
{
    public class FailuresPreprocessor : IFailuresPreprocessor
    {
        private FailureProcessingResult m_result;
        private bool askResult = false;

        public FailuresPreprocessor()
        {
        }

        public FailuresPreprocessor(FailureProcessingResult result)
        {
            m_result = result;
        }

        public FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor)
        {
            return m_result;
        }


    }


}
