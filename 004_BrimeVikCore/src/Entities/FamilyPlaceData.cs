/*
 * Carries the data for placing one family element: names, the family file path, the type names to
 * choose from and a Callback taking a string. FamilyId and FamilySymbolId default to -1, while the
 * other numbers default to 0.
 */
using System;

namespace BrimeVik.Core.Entities
{
    /// <summary>
    /// 放置图元信息
    /// </summary>
    public class FamilyPlaceData
    {
        public Action<string> Callback { get; set; }

        public string FamilyName { get; set; }

        public string FamilyPath { get; set; }

        /// <summary>
        /// 族ID
        /// </summary>
        public int FamilyId { get; set; } = -1;

        public string FamilyTypeName { get; set; }

        public string[] FamilyTypes { get; set; }

        /// <summary>
        /// 族类型ID
        /// </summary>
        public int FamilySymbolId { get; set; } = -1;

        public long? RfaFileId { get; set; }

        public string ModelId { get; set; }

        public int TypeCount { get; set; }
    }
}
